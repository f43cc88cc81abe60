/*
 * Encrypts a letter by passing it through the plugboard, a chain of rotor slots and a reflector,
 * then through the plugboard again. When auto-advance is on, the rotors step before each letter.
 * Each rotor is linked to the next with SetNextRotor, and the last rotor is linked to the
 * reflector, so Encrypt calls only the first rotor and the chain recurses out and back. Each
 * method that changes a slot, the slot count or the reflector rewires these links and keeps
 * _rotorList in step with the array.
 */
using System;
using System.Collections.Generic;

namespace EnigmaLib {
    public class EnigmaMachine : IUiEnigmaMachine {
        private Reflector _reflector = null;

        public event RotorChangedEventHandler RotorAdded;
        public event RotorChangedEventHandler RotorRemoved;
        public event ReflectorChangedEventHandler ReflectorAdded;
        public event ReflectorChangedEventHandler ReflectorRemoved;

        public event EventHandler AutoAdvanceChanged;
        public event EventHandler RotorCountChanged;

        /// <summary>
        /// Index 0 receives the plugboard output first, and public methods convert their 1-based
        /// positions to these indexes.
        /// </summary>
        private Rotor[] _rotors = new Rotor[1];

        private Plugboard _plugboard = new Plugboard();

        public IUiPlugboard Plugboard {
            get { return _plugboard; }
        }
        
        /// <summary>
        /// Maps each placed rotor to its zero-based slot, which lets the machine refuse to place a
        /// rotor twice and lets GetPosition answer.
        /// </summary>
        private Dictionary<Rotor, int> _rotorList = new Dictionary<Rotor, int>();
        

        public EnigmaMachine() { }

        public EnigmaMachine(int rotorCount) {
            SetRotorCount(rotorCount);
        }

        
        private bool _autoAdvance = true;

        public bool AutoAdvance {
            get { return _autoAdvance; }
            set {
                if (value == _autoAdvance)
                    return;

                _autoAdvance = value;
                OnAutoAdvanceChanged();
            }
        }


        public int GetRotorCount() {
            return _rotors.Length;
        }
        /// <summary>
        /// Rotors in surviving slots keep their index, so the indexes stored in _rotorList stay
        /// valid. Example: shrinking from 4 slots to 2 keeps slots 1-2 and drops slots 3-4, while
        /// growing from 2 to 4 leaves slots 3-4 empty.
        /// </summary>
        public void SetRotorCount(int count) {
            if (count < 1)
                throw new Exception("Must have at least 1 rotor");

            if (count == _rotors.Length)
                return;

            Rotor[] newRotors = new Rotor[count];
            
            if (count < _rotors.Length) {
                for (int i = 0; i < count; i++) {
                    newRotors[i] = _rotors[i];
                }

                // The new last rotor takes over the link to the reflector.
                if (newRotors[newRotors.Length-1] != null)
                    newRotors[newRotors.Length - 1].SetNextRotor(_reflector);

                // Dropped rotors are unlinked and leave _rotorList, so they can be placed again.
                for (int i = count; i < _rotors.Length; i++) {
                    if (_rotors[i] != null) {
                        _rotors[i].SetNextRotor(null);
                        _rotorList.Remove(_rotors[i]);
                    }
                }
            } else {
                for (int i = 0; i < _rotors.Length; i++) {
                    newRotors[i] = _rotors[i];
                }

                // The old last rotor pointed at the reflector, but its next slot is now empty, so
                // the link stays cleared until SetRotor fills that slot.
                if (newRotors[_rotors.Length-1] != null)
                    newRotors[_rotors.Length - 1].SetNextRotor(null);
            }

            _rotors = newRotors;
            
            OnRotorCountChanged();
        }
        
        /// <summary>
        /// Both the old and the new value may be null. Only the last slot is relinked; if that slot
        /// is empty, SetRotor links the reflector when a rotor is placed there.
        /// </summary>
        public void SetReflector(Reflector reflector) {
            if (reflector == _reflector)
                return;

            OnReflectorRemoved(_reflector);

            _reflector = reflector;

            OnReflectorAdded(_reflector);

            Rotor lastRotor = _rotors[_rotors.Length - 1];
            if (lastRotor != null)
                lastRotor.SetNextRotor(_reflector);
        }

        public void RemoveReflector() {
            SetReflector(null);
        }
        

        /// <summary>
        /// Position 1 reads index 0.
        /// </summary>
        public Rotor GetRotor(int position) {
            return _rotors[position - 1];
        }
        /// <summary>
        /// Uses the dictionary indexer, so a rotor that is not in the machine throws
        /// KeyNotFoundException.
        /// </summary>
        public int GetPosition(Rotor rotor) {
            // Return the "human" placement, not index based
            return _rotorList[rotor] + 1;
        }

        
        /// <summary>
        /// A rotor already in the machine is rejected, even for its own slot. The displaced rotor
        /// is cleared, which unlinks it and zeroes its positions. The previous slot then links to
        /// the new rotor, or to nothing when null is placed, and the new rotor links to the next
        /// slot or to the reflector. Example: SetRotor(1, r) uses index 0 and links r to slot 2.
        /// </summary>
        public void SetRotor(int position, Rotor rotor) {
            if (rotor != null && _rotorList.ContainsKey(rotor))
                throw new Exception("Cannot use the same rotor more than once.");

            int pos = position - 1;
            Rotor current = _rotors[pos];
            if (rotor == current)
                return;

            if (current != null) {
                current.Clear();
                _rotorList.Remove(current);
                OnRotorRemoved(current, position);
            }

            if (pos > 0) {
                Rotor prev = _rotors[pos - 1];
                if (prev != null)
                    prev.SetNextRotor(rotor);
            }

            if (rotor != null) {
                if (pos == _rotors.Length - 1)
                    rotor.SetNextRotor(_reflector);
                else
                    rotor.SetNextRotor(_rotors[pos + 1]);

                _rotorList.Add(rotor, pos);
            }

            _rotors[pos] = rotor;

            OnRotorAdded(rotor, position);
        }

        /// <summary>
        /// Sets the slot to null, so RotorRemoved fires first and then RotorAdded fires with a null
        /// rotor.
        /// </summary>
        public void RemoveRotor(Rotor rotor) {
            if (!_rotorList.ContainsKey(rotor))
                throw new Exception("Rotor is not here");

            SetRotor(_rotorList[rotor] + 1, null);
        }
        
        /// <summary>
        /// The rotors step before the letter enters, so the letter uses the new positions. Every
        /// slot and the reflector must be set, because encryption reaches them only through the
        /// links.
        /// </summary>
        public char Encrypt(char c) {
            int intIn = StaticLib.CharToInt26(c);

            advance();

            int inPlug1 = _plugboard.Encrypt(intIn);

            int intOut = _rotors[0].Encrypt(inPlug1);

            int inPlug2 = _plugboard.Encrypt(intOut);

            char cOut = StaticLib.Int26ToChar(inPlug2);

            return cOut;
        }

        /// <summary>
        /// Works from the last slot down: a rotor steps if it is on its own notch or the rotor
        /// before it is. The first rotor always steps. Testing rotor i before rotor i-1 moves means
        /// each test sees the positions from before this letter. Example: with three slots and the
        /// middle rotor on a notch, all three rotors step.
        /// </summary>
        private void advance() {
            if (!_autoAdvance)
                return;
            
            // Start at the end
            for (int i = _rotors.Length-1; i > 0; i--) {
                if (_rotors[i].IsNotch() || _rotors[i-1].IsNotch())
                    _rotors[i].AutoAdvance();
            }

            if (_rotors[0] != null)
                _rotors[0].AutoAdvance();
        }

        /// <summary>
        /// Mirrors advance, but IsNotch(25) tests the position one step behind where each rotor now
        /// stands.
        /// </summary>
        public void Reverse() {
            if (!_autoAdvance)
                return;

            // Start at the end
            for (int i = _rotors.Length-1; i > 0; i--) {
                if (_rotors[i].IsNotch(25) || _rotors[i - 1].IsNotch(25))
                    _rotors[i].AutoReverse();
            }

            _rotors[0].AutoReverse();
        }

        /// <summary>
        /// Every slot must hold a rotor.
        /// </summary>
        public void Reset() {
            foreach (Rotor rotor in _rotors) {
                rotor.Reset();
            }
        }
        
        protected virtual void OnRotorAdded(Rotor rotor, int position) {
            if (RotorAdded != null)
                RotorAdded(this, new RotorChangedEventArgs(rotor, position));
        }
        protected virtual void OnRotorRemoved(Rotor rotor, int position) {
            if (RotorRemoved != null)
                RotorRemoved(this, new RotorChangedEventArgs(rotor, position));
        }

        protected virtual void OnReflectorAdded(Reflector reflector) {
            if (ReflectorAdded != null)
                ReflectorAdded(this, new ReflectorChangedEventArgs(reflector));
        }
        protected virtual void OnReflectorRemoved(Reflector reflector) {
            if (ReflectorRemoved != null)
                ReflectorRemoved(this, new ReflectorChangedEventArgs(reflector));
        }

        protected virtual void OnAutoAdvanceChanged() {
            if (AutoAdvanceChanged != null)
                AutoAdvanceChanged(this, new EventArgs());
        }
        protected virtual void OnRotorCountChanged() {
            if (RotorCountChanged != null)
                RotorCountChanged(this, new EventArgs());
        }
    }

    /// <summary>
    /// Event data carrying the rotor, which may be null, and its 1-based slot.
    /// </summary>
    public class RotorChangedEventArgs : EventArgs {
        public Rotor Rotor;
        public int Position;

        public RotorChangedEventArgs(Rotor rotor, int position) {
            Rotor = rotor;
            Position = position;
        }
    }

    public delegate void RotorChangedEventHandler(object sender, RotorChangedEventArgs e);

    public class ReflectorChangedEventArgs : EventArgs {
        public Reflector Reflector;

        public ReflectorChangedEventArgs(Reflector reflector) {
            Reflector = reflector;
        }
    }
    public delegate void ReflectorChangedEventHandler(object sender, ReflectorChangedEventArgs e);
    
    
}
