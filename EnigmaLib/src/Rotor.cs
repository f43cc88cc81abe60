/*
 * A turning rotor built on a StaticRotor, which supplies the fixed wiring, the notches and the
 * ring setting. This class adds a position, a start position and the link to the next stage.
 * Encrypt offsets the signal by the position, sends it forward through the wiring, recurses into
 * the next stage, and sends the returning signal back through the inverse wiring. Automatic steps
 * move only the position; manual steps also move the start position, and Reset returns to it.
 */
using System;

namespace EnigmaLib {
    public class Rotor : EncryptionRotor, IUiRotor {

        private StaticRotor _rotor;
        

        #region Events
        public event EventHandler PositionChanged;
        public event EventHandler RingSettingsChanged {
            // Handlers are attached to the wrapped StaticRotor, so they receive that StaticRotor
            // as the sender.
            add { _rotor.RingSettingsChanged += value; }
            remove { _rotor.RingSettingsChanged -= value; }
        }
        public event EventHandler StartPositionChanged;
        #endregion
        
        
        #region Properties
        private int _startPosition = 0;
        private int _position = 0;

        /// <summary>
        /// PositionChanged is raised only when the value actually differs.
        /// </summary>
        public int Position {
            get { return _position; }
            private set {
                if (value == _position)
                    return;

                _position = value;
                OnPositionChanged();
            }
        }
        public int StartPosition {
            get { return _startPosition; }
            private set {
                if (value == _startPosition)
                    return;

                _startPosition = value;
                OnStartPositionChanged();
            }
        }

        #endregion
        
        public Rotor(StaticRotor rotor) {
            init(rotor);
        }
        public Rotor(string wiringSchema, params char[] notches) {
            init(new StaticRotor(wiringSchema, notches));
        }

        private void init(StaticRotor rotor) {
            if (rotor == null)
                throw new Exception("Must instantiate with a rotor");

            _rotor = rotor;
            Clear();
        }
        
        /// <summary>
        /// The rotor jumps to the new start position at once.
        /// </summary>
        public void SetStartPosition(int position) {
            StartPosition = position;
            Reset();
        }
        
        public void Reset() {
            Position = _startPosition;
        }
        /// <summary>
        /// The machine calls this when a rotor leaves a slot. The start position is zeroed before
        /// the position, and each change that occurs raises its own event.
        /// </summary>
        public void Clear() {
            StartPosition = 0;
            Position = 0;
            _nextRotor = null;
        }

        public char GetVisibleLetter() {
            return StaticLib.Int26ToChar(_position);
        }
        
        /// <summary>
        /// The next stage in the signal path, either another Rotor or the Reflector. Encrypt calls
        /// it, so it must be set before encrypting.
        /// </summary>
        private EncryptionRotor _nextRotor = null;
        public void SetNextRotor(EncryptionRotor nextRotor) {
            _nextRotor = nextRotor;
        }

        
        public override int Encrypt(int pos) {
            /*
             * Take input, do the straight encryption, then do the opposite encryption
             * before returning.
             */

            // Take input and move it the current position
            int inPos = pos + _position;
            // Input and position are each 0-25, so their sum is at most 50 and one modulo brings
            // it back into range.
            inPos = inPos % 26;

            // Do the encryption for this value
            int outPos = _rotor.EncryptIn(inPos);

            // Take that output and subtract the current position
            // Make sure it is always a valid value between 0-25
            int posOut = outPos - _position;
            // Example: at position 3, input 24 gives inPos 27 % 26 = 1. If the wiring returns 2,
            // posOut is 2 - 3 = -1, which wraps to 25.
            if (posOut < 0)
                posOut += 26;

            // Have the next rotor do its thing
            int nextRotorOut = _nextRotor.Encrypt(posOut);
            
            // Repeat the first process, this time with the opposite encryption
            int inPos2 = nextRotorOut + _position;
            inPos2 = inPos2 % 26;

            // EncryptOut reads the inverse table, so the returning signal runs through the wiring
            // backwards.
            int outPos2 = _rotor.EncryptOut(inPos2);

            int finalOut = outPos2 - _position;
            if (finalOut < 0)
                finalOut += 26;

            return finalOut;
        }

        
        /// <summary>
        /// Unlike AutoAdvance, this also moves the start position, so Reset keeps the new setting.
        /// </summary>
        public void ManualAdvance() {
            advance();
            
            // Now change the start position
            StartPosition = _position;
        }
        public void ManualReverse() {
            reverse();

            // Now change the start position
            StartPosition = _position;
        }

        /// <summary>
        /// Virtual so a subclass can stay still when the machine steps. The start position is
        /// untouched, so Reset undoes these steps.
        /// </summary>
        public virtual void AutoAdvance() {
            advance();
        }
        public virtual void AutoReverse() {
            reverse();
        }

        private void advance() {
            // Position 25 wraps to 0.
            Position = (_position + 1) % 26;
        }
        private void reverse() {
            // Position 0 wraps to 25.
            int newPos = _position - 1;
            if (newPos < 0)
                newPos += 26;

            Position = newPos;
        }
        
        
        #region INamed
        public override string Name {
            get { return _rotor.Name; }
            set { _rotor.Name = value; }
        }
        #endregion

        public void SetRing(char ringSetting) {
            _rotor.SetRing(ringSetting);
        }
        
        /// <summary>
        /// pos is an offset from the current position, taken modulo 26; the machine passes 25 to
        /// look one step back. Example: at position 0, an offset of 25 checks notch 25.
        /// </summary>
        public bool IsNotch(int pos) {
            pos = (_position + pos) % 26;       // Just in case it goes over the edge
            
            return _rotor.IsNotch(pos);
        }

        public bool IsNotch() {
            return _rotor.IsNotch(_position);
        }

        protected virtual void OnPositionChanged() {
            if (PositionChanged != null)
                PositionChanged(this, new EventArgs());
        }
        protected virtual void OnStartPositionChanged() {
            if (StartPositionChanged != null)
                StartPositionChanged(this, new EventArgs());
        }
    }
}
