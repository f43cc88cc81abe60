/*
 * Wraps an EnigmaLib engine and limits it to the parts one historical machine model allows. The
 * constructor builds one rotor, reflector and model object per enum key, then selects the M3 Army
 * model. Every model switch goes through setState, which rebuilds the lists of allowed rotors and
 * reflectors, strips parts the new model disallows from the engine, sets the rotor count and
 * raises StateChanged. The slot and reflector setters check the current model and the allowed
 * lists before handing parts to the engine. Plugboard, encryption and event members forward to the
 * engine, with a plug-pair limit as the only added rule.
 */
using System;
using System.Collections.Generic;
using EnigmaLib;

namespace HistoricalEnigma
{
    public class HistoricalEnigma : IUiHistoricalEnigma
    {
        /// <summary>
        /// Current model; null until the constructor's first setState call, so members that read it
        /// must not run before that.
        /// </summary>
        HistoricalEnigmaState _state;
        /// <summary>
        /// The engine that every call is forwarded to; a model change reconfigures it in place and
        /// never assigns a new one.
        /// </summary>
        IUiEnigmaMachine _enigma = new EnigmaMachine(3);
        /// <summary>
        /// One Rotor instance per key, created once; the same instances fill _availableRotors and
        /// are returned by GetRotor(HistoricalRotors), so a rotor fetched by key is the very object
        /// the availability checks look for.
        /// </summary>
        Dictionary<HistoricalRotors, Rotor> _rotorDic = new Dictionary<HistoricalRotors, Rotor>();
        Dictionary<HistoricalReflectors, Reflector> _reflectorDic = new Dictionary<HistoricalReflectors, Reflector>();
        Dictionary<HistoricalEnigmaStates, HistoricalEnigmaState> _stateDic = new Dictionary<HistoricalEnigmaStates, HistoricalEnigmaState>();
        /// <summary>
        /// Parts the current model allows, kept in step by setState; the slot and reflector setters
        /// refuse anything not listed here.
        /// </summary>
        List<Rotor> _availableRotors = new List<Rotor>();
        List<Reflector> _availableReflectors = new List<Reflector>();
        public HistoricalEnigma()
        {
            // Must come before the state change, since setState looks up _stateDic and walks
            // _rotorDic and _reflectorDic; a newly built machine therefore starts as an M3 Army.
            buildDictionaries();
            ChangeStateToM3Army();
        }
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this can run only once per instance.
        /// </summary>
        void buildDictionaries()
        {
            _rotorDic.Add(HistoricalRotors.I, HistoryFactory.RotorI());
            _rotorDic.Add(HistoricalRotors.II, HistoryFactory.RotorII());
            _rotorDic.Add(HistoricalRotors.III, HistoryFactory.RotorIII());
            _rotorDic.Add(HistoricalRotors.IV, HistoryFactory.RotorIV());
            _rotorDic.Add(HistoricalRotors.V, HistoryFactory.RotorV());
            _rotorDic.Add(HistoricalRotors.VI, HistoryFactory.RotorVI());
            _rotorDic.Add(HistoricalRotors.VII, HistoryFactory.RotorVII());
            _rotorDic.Add(HistoricalRotors.VIII, HistoryFactory.RotorVIII());
            _rotorDic.Add(HistoricalRotors.Beta, HistoryFactory.RotorBeta());
            _rotorDic.Add(HistoricalRotors.Gamma, HistoryFactory.RotorGamma());
            _reflectorDic.Add(HistoricalReflectors.A, HistoryFactory.ReflectorA());
            _reflectorDic.Add(HistoricalReflectors.B, HistoryFactory.ReflectorB());
            _reflectorDic.Add(HistoricalReflectors.C, HistoryFactory.ReflectorC());
            _reflectorDic.Add(HistoricalReflectors.BThin, HistoryFactory.ReflectorBThin());
            _reflectorDic.Add(HistoricalReflectors.CThin, HistoryFactory.ReflectorCThin());
            _stateDic.Add(HistoricalEnigmaStates.M3Army, new M3Army());
            _stateDic.Add(HistoricalEnigmaStates.M3Navy, new M3Navy());
            _stateDic.Add(HistoricalEnigmaStates.M4, new M4());
        }
        /// <summary>
        /// The three public switches differ only in which stored model they pass to setState;
        /// switching to the model already active still runs setState and raises StateChanged again.
        /// </summary>
        public void ChangeStateToM3Army()
        {
            setState(_stateDic[HistoricalEnigmaStates.M3Army]);
        }
        public void ChangeStateToM3Navy()
        {
            setState(_stateDic[HistoricalEnigmaStates.M3Navy]);
        }
        public void ChangeStateToM4()
        {
            setState(_stateDic[HistoricalEnigmaStates.M4]);
        }
        /// <summary>
        /// Syncs the allowed rotors and reflectors with the new model. A rotor that is still
        /// allowed keeps its place in the engine. A rotor that is no longer allowed is taken out of
        /// the engine where it is fitted, before the rotor count changes.
        /// </summary>
        void setState(HistoricalEnigmaState state)
        {
            _state = state;
            foreach (var p in _rotorDic)
            {
                if (_state.AvailRotors().Contains(p.Key))
                {
                    // The Contains check stops a rotor that stays allowed across a switch from
                    // being listed twice.
                    if (!_availableRotors.Contains(p.Value))
                        _availableRotors.Add(p.Value);
                }
                else
                {
                    if (_availableRotors.Contains(p.Value))
                    {
                        _availableRotors.Remove(p.Value);
                        // Positions are 1-based up to the engine's current count; with VI fitted
                        // in slot 2 during an M3Navy-to-M3Army switch, GetRotor(2) matches and VI
                        // is removed from the engine.
                        for (int i = 1; i <= _enigma.GetRotorCount(); i++)
                            if (_enigma.GetRotor(i) == p.Value)
                                _enigma.RemoveRotor(p.Value);
                    }
                }
            }
            // Set only after the removals, so when leaving M4 the count drops from 4 to 3 after
            // Beta or Gamma, if fitted, are already out.
            _enigma.SetRotorCount(_state.GetQtyRotors());
            foreach (var p in _reflectorDic)
            {
                if (_state.AvailReflectors().Contains(p.Key))
                {
                    if (!_availableReflectors.Contains(p.Value))
                        _availableReflectors.Add(p.Value);
                }
                else
                {
                    if (_availableReflectors.Contains(p.Value))
                    {
                        _availableReflectors.Remove(p.Value);
                        // The fitted reflector is removed without comparing it to p.Value;
                        // switching from an M3 model to M4 drops B and C from the list, so
                        // RemoveReflector is called twice and whichever reflector was fitted is
                        // taken out.
                        _enigma.RemoveReflector();
                    }
                }
            }
            // Raised after the engine and the lists are updated, so handlers see the new rotor
            // count and the new available lists.
            this.OnStateChanged(); 
        }

        #region IUiHistoricalEnigma Members

        /// <summary>
        /// Returns the shared instance for the key whether or not the current model allows it; a
        /// key with no entry throws KeyNotFoundException.
        /// </summary>
        public Rotor GetRotor(HistoricalRotors rotor)
        {
            return _rotorDic[rotor];
        }

        public Reflector GetReflector(HistoricalReflectors reflector)
        {
            return _reflectorDic[reflector];
        }

        public bool Slot4IsVisible()
        {
            // Delegates to the model, so this is true only while M4 is active.
            return _state.Slot4IsVisible();
        }

        public void SetRotorInSlot1(Rotor rotor)
        {
            // Slots 1 to 3 go through setThickRotor, which rejects thin rotors before setRotor
            // checks availability.
            setThickRotor(1, rotor);
        }

        public void SetRotorInSlot2(Rotor rotor)
        {
            setThickRotor(2, rotor);
        }

        public void SetRotorInSlot3(Rotor rotor)
        {
            setThickRotor(3, rotor);
        }
        public void SetRotorInSlot4(ThinRotor rotor)
        {
            // Accepted only while the model shows slot 4; the ThinRotor parameter type keeps thick
            // rotors out at compile time, leaving only the availability check in setRotor.
            if (!_state.Slot4IsVisible())
                throw new Exception("Slot 4 is not currently available for use");
            setRotor(4, rotor);
        }
        void setThickRotor(int position, Rotor rotor)
        {
            if (rotor is ThinRotor)
                throw new Exception("Only non-thin rotors can be used here.");
            setRotor(position, rotor);
        }
        void setRotor(int position, Rotor rotor)
        {
            // Last step shared by all four slots: a rotor not allowed by the current model throws
            // here and the engine is left unchanged.
            if (!_availableRotors.Contains(rotor))
                throw new Exception("This rotor is not in the availableRotors list. You cannot use it.");
            _enigma.SetRotor(position, rotor);
        }
        public void SetReflector(Reflector reflector)
        {
            // Same rule as for rotors; e.g. under M4 only BThin and CThin are listed, so fitting B
            // throws.
            if (!_availableReflectors.Contains(reflector))
                throw new Exception("This reflector is not in the availableReflectors list. You cannot use it.");
            _enigma.SetReflector(reflector);
        }

        #endregion

        #region IUiEnigmaMachine Members
        public int PlugPairCount
        {
            get { return _enigma.Plugboard.Count; }
        }
        public string[] GetPlugs()
        {
            return _enigma.Plugboard.GetPlugs();
        }
        public void SetPlugs(char plug1, char plug2)
        {
            // Checked before adding: with 10 pairs the call reaches the plugboard, with 11 it
            // throws and nothing changes.
            if (_enigma.Plugboard.Count >= 11)
                throw new Exception("Historical enigma cannot exceed 11 plug pairs");
            _enigma.Plugboard.SetPlugs(plug1, plug2);
        }
        public void RemovePlugs(char plug1, char plug2)
        {
            // Removal has no limit or check.
            _enigma.Plugboard.RemovePlugs(plug1, plug2);
        }

        public bool AutoAdvance
        {
            get
            {
                return _enigma.AutoAdvance;
            }
            set
            {
                _enigma.AutoAdvance = value;
            }
        }

        public char Encrypt(char c)
        {
            return _enigma.Encrypt(c);
        }

        public int GetPosition(Rotor rotor)
        {
            return _enigma.GetPosition(rotor);
        }

        public Rotor GetRotor(int position)
        {
            return _enigma.GetRotor(position);
        }

        public int GetRotorCount()
        {
            return _enigma.GetRotorCount();
        }

        public void RemoveRotor(Rotor rotor)
        {
            // Unlike the setters, neither this nor RemoveReflector checks the model or the allowed
            // lists.
            _enigma.RemoveRotor(rotor);
        }

        public void Reset()
        {
            _enigma.Reset();
        }

        public void Reverse()
        {
            _enigma.Reverse();
        }

        public void RemoveReflector()
        {
            _enigma.RemoveReflector();
        }

        
        /// <summary>
        /// These events attach handlers straight to the engine or its plugboard, so the handler
        /// lists live there rather than in this wrapper.
        /// </summary>
        public event RotorChangedEventHandler RotorAdded
        {
            add { _enigma.RotorAdded += value; }
            remove { _enigma.RotorAdded -= value; }
        }

        public event RotorChangedEventHandler RotorRemoved
        {
            add { _enigma.RotorRemoved += value; }
            remove { _enigma.RotorRemoved -= value; }
        }

        public event ReflectorChangedEventHandler ReflectorAdded
        {
            add { _enigma.ReflectorAdded += value; }
            remove { _enigma.ReflectorAdded -= value; }
        }

        public event ReflectorChangedEventHandler ReflectorRemoved
        {
            add { _enigma.ReflectorRemoved += value; }
            remove { _enigma.ReflectorRemoved -= value; }
        }

        public event EventHandler AutoAdvanceChanged
        {
            add { _enigma.AutoAdvanceChanged += value; }
            remove { _enigma.AutoAdvanceChanged -= value; }
        }
        public event EventHandler RotorCountChanged
        {
            add { _enigma.RotorCountChanged += value; }
            remove { _enigma.RotorCountChanged -= value; }
        }
        public event PlugsChangedEventHandler PlugsAdded
        {
            add { _enigma.Plugboard.PlugsAdded += value; }
            remove { _enigma.Plugboard.PlugsAdded -= value; }
        }
        public event PlugsChangedEventHandler PlugsRemoved
        {
            add { _enigma.Plugboard.PlugsRemoved += value; }
            remove { _enigma.Plugboard.PlugsRemoved -= value; }
        }

        #endregion
        #region Events
        /// <summary>
        /// Raised by setState after each model switch; the first switch runs in the constructor,
        /// before any handler can be attached.
        /// </summary>
        public event EventHandler StateChanged;
        protected virtual void OnStateChanged()
        {
            // The null check skips raising when no handler is attached.
            if (StateChanged != null)
                StateChanged(this, new EventArgs());
        }
        #endregion
    }
}
