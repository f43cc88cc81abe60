/*
 * Holds a rotor's fixed wiring: a forward table and its inverse built from a 26-letter schema,
 * plus notch letters and a ring setting. EncryptIn and EncryptOut shift the input back by the ring
 * setting, look it up in the table and shift the result forward again. This class has no turning
 * position; Rotor adds that.
 */
using System;

namespace EnigmaLib {
    public class StaticRotor : INamed {
        private string _name;
        private int _ringSetting = 0;
        
        private int[] _wiringIn;
        private int[] _wiringOut;

        /// <summary>
        /// Indexed by position 0-25, with true where a notch letter was given.
        /// </summary>
        private bool[] _notches = new bool[26];
        
        public event EventHandler RingSettingsChanged;
        
        public StaticRotor(string wiringSchema, params char[] notches) {
            if (wiringSchema.Length != 26)
                throw new Exception("Invalid wiring schema");

            // Notches may be omitted, and a repeated letter just marks the same slot again.
            if (notches != null) {
                foreach (char c in notches) {
                    _notches[StaticLib.CharToInt26(c)] = true;
                }
            }

            _wiringIn = StaticLib.GetInt26Array();
            _wiringOut = StaticLib.GetInt26Array();
            
            for (int i = 0; i < wiringSchema.Length; i++) {
                int c = StaticLib.CharToInt26(wiringSchema[i]);

                // Each output letter may be used only once. With 26 inputs mapped to 26 distinct
                // outputs, the inverse table ends up fully filled.
                if (_wiringOut[c] != -1)
                    throw new Exception("Invalid wiring schema. This slot has already been assigned to.");

                _wiringIn[i] = c;
                _wiringOut[c] = i;
            }
        }
        
        public string Name {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// RingSettingsChanged is raised only when the value actually changes.
        /// </summary>
        public void SetRing(int ringSetting) {
            if (ringSetting == _ringSetting)
                return;

            _ringSetting = ringSetting;

            OnRingSettingsChanged();
        }
        public void SetRing(char ringSetting) {
            SetRing(StaticLib.CharToInt26(ringSetting));
        }

        public bool IsNotch(int pos) {
            return _notches[pos];
        }
        
        public int EncryptIn(int position) {
            return encrypt(position, _wiringIn);
        }
        public int EncryptOut(int position) {
            return encrypt(position, _wiringOut);
        }

        private int encrypt(int position, int[] array) {
            if (position < 0 || position > 25)
                throw new Exception("Position must be between 0-25");

            // Example: with ring setting 2 and position 1, the adjusted index is -1, which wraps
            // to 25. The table value at 25 then has 2 added, modulo 26.
            int adjustedPos = position - _ringSetting;
            if (adjustedPos < 0)
                adjustedPos = adjustedPos + 26;

            int idx = array[adjustedPos];

            int c = idx + _ringSetting;
            c = c % 26;

            return c;
        }

        protected virtual void OnRingSettingsChanged() {
            if (RingSettingsChanged != null)
                RingSettingsChanged(this, new EventArgs());
        }
    }
}
