/*
 * Fixed reflecting stage built from a 26-letter schema whose letters must pair off, so a signal
 * comes back as its partner.
 */
using System;

namespace EnigmaLib {
    public class Reflector : EncryptionRotor {
        private string _name;
        private int[] _wiring;
        
        /// <summary>
        /// Each index must point back: if index 0 holds 'Y', index 24 must hold 'A'. A letter in
        /// its own place passes the check. Lowercase letters are accepted, and any other character
        /// throws in CharToInt26.
        /// </summary>
        public Reflector(string wiringSchema) {
            if (wiringSchema.Length != 26)
                throw new Exception("Invalid wiring schema");

            _wiring = StaticLib.GetInt26Array();
            
            for (int i = 0; i < wiringSchema.Length; i++) {
                int c = StaticLib.CharToInt26(wiringSchema[i]);

                if (StaticLib.CharToInt26(wiringSchema[c]) != i)
                    throw new Exception("Invalid wiring schema. Not reflective.");

                _wiring[i] = c;
            }
        }

        public override int Encrypt(int pos) {
            return _wiring[pos];
        }
        

        #region INamed
        public override string Name {
            get { return _name; }
            set { _name = value; }
        }
        #endregion
    }

}
