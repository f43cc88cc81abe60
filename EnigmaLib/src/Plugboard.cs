/*
 * Keeps a 26-slot letter swap table that EnigmaMachine.Encrypt applies both before and after the
 * rotor chain. SetPlugs and RemovePlugs always change two slots together and keep _count equal to
 * the number of pairs, which GetPlugs uses to size its result. Each successful change raises
 * PlugsAdded or PlugsRemoved with the two letters. The char overloads convert letters with
 * StaticLib.CharToInt26 and then call the int versions.
 */
using System;

namespace EnigmaLib {
    /// <summary>
    /// Each slot maps to itself unless it is plugged; a pair is stored in both directions so
    /// encryption is symmetric.
    /// </summary>
    public class Plugboard : IUiPlugboard {
        public event PlugsChangedEventHandler PlugsAdded;
        public event PlugsChangedEventHandler PlugsRemoved;

        /// <summary>
        /// Identity after construction; plugging A with B stores 1 at index 0 and 0 at index 1.
        /// </summary>
        private int[] _wiring = new int[26];
        /// <summary>
        /// Counts pairs, not plugged slots, so one pair adds 1.
        /// </summary>
        private int _count = 0;
        public int Count {
            get { return _count; }
        }

        public Plugboard() {
            for (int i = 0; i < _wiring.Length; i++)
                _wiring[i] = i;
        }

        public int Encrypt(int position) {
            // Position must be 0..25; because pairs are mirrored, applying this twice returns the
            // original value.
            return _wiring[position];
        }

        /// <summary>
        /// Each pair is listed once, taken from its higher-index slot, as the lower letter followed
        /// by the higher.
        /// </summary>
        public string[] GetPlugs() {
            string[] arr = new string[_count];

            int pos = 0;
            for (int i = 0; i < _wiring.Length; i++) {
                // Skips free slots, where the value equals the index, and the lower slot of each
                // pair; the A-B pair is therefore seen only at index 1, with value 0, and listed
                // as "AB".
                if (_wiring[i] >= i)
                    continue;

                // The "" between the two chars makes this string concatenation rather than adding
                // their character codes.
                arr[pos++] = StaticLib.Int26ToChar(_wiring[i]) + "" + StaticLib.Int26ToChar(i);
            }

            return arr;
        }
        
        public void SetPlugs(int plug1, int plug2) {
            // Both plugs must be free, and a letter cannot be plugged to itself.
            if (plug1 == plug2)
                throw new Exception("Cannot put " + StaticLib.Int26ToChar(plug1) + " in itself.");

            if (_wiring[plug1] != plug1)
                throw new Exception("Cannot put " + StaticLib.Int26ToChar(plug2) + " in " + StaticLib.Int26ToChar(plug1) + ". " + StaticLib.Int26ToChar(plug1) + " already links to " + StaticLib.Int26ToChar(_wiring[plug1]) + "");

            if (_wiring[plug2] != plug2)
                throw new Exception("Cannot put " + StaticLib.Int26ToChar(plug1) + " in " + StaticLib.Int26ToChar(plug2) + ". " + StaticLib.Int26ToChar(plug2) + " already links to " + StaticLib.Int26ToChar(_wiring[plug2]) + "");

            _wiring[plug1] = plug2;
            _wiring[plug2] = plug1;

            // Only reached after every check passes, so GetPlugs' array size stays correct.
            _count++;

            OnPlugsAdded(StaticLib.Int26ToChar(plug1), StaticLib.Int26ToChar(plug2));
        }

        public void RemovePlugs(int plug1, int plug2) {
            // Passes only if the two slots point at each other, that is, an existing pair.
            if (plug1 == plug2 || _wiring[plug1] != plug2 || _wiring[plug2] != plug1)
                throw new Exception("Not a valid existing plug set.");

            _wiring[plug1] = plug1;
            _wiring[plug2] = plug2;

            _count--;

            OnPlugsRemoved(StaticLib.Int26ToChar(plug1), StaticLib.Int26ToChar(plug2));
        }
        
        public void ClearAllPlugs() {
            // Iterates a separate array, so RemovePlugs can change _wiring inside the loop.
            string[] plugs = GetPlugs();

            foreach (string plug in plugs) {
                // Passes chars, which selects the char overload and converts the letters back to
                // indexes.
                RemovePlugs(plug[0], plug[1]);
            }
        }

        

        public void SetPlugs(char plug1, char plug2) {
            SetPlugs(StaticLib.CharToInt26(plug1), StaticLib.CharToInt26(plug2));
        }
        public void RemovePlugs(char plug1, char plug2) {
            RemovePlugs(StaticLib.CharToInt26(plug1), StaticLib.CharToInt26(plug2));
        }

        protected virtual void OnPlugsAdded(char plug1, char plug2) {
            if (PlugsAdded != null)
                PlugsAdded(this, new PlugsChangedEventArgs(plug1, plug2));
        }
        protected virtual void OnPlugsRemoved(char plug1, char plug2) {
            if (PlugsRemoved != null)
                PlugsRemoved(this, new PlugsChangedEventArgs(plug1, plug2));
        }
    }

    public class PlugsChangedEventArgs : EventArgs {
        public char Plug1;
        public char Plug2;

        public PlugsChangedEventArgs(char plug1, char plug2) {
            Plug1 = plug1;
            Plug2 = plug2;
        }
    }

    public delegate void PlugsChangedEventHandler(object sender, PlugsChangedEventArgs e);
}
