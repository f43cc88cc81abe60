/*
 * Converts between letters of either case and the numbers 0-25 used by the wiring; numbers always
 * convert back to uppercase.
 */
using System;

namespace EnigmaLib {
    public static class StaticLib {
        public static int CharToInt26(char c) {
            int i = c;
            // Any character outside A-Z and a-z throws.
            if (i > 64 && i < 91)   // A-Z
                return i - 65;
            if (i > 96 && i < 123)  // a-z
                return i - 97;

            throw new Exception("Out of range");
        }

        public static char Int26ToChar(int i) {
            if (i < 0 || i > 25)
                throw new Exception("Out of range");

            return (char)(i + 65);
        }

        /// <summary>
        /// -1 marks a slot that has not been wired yet.
        /// </summary>
        public static int[] GetInt26Array() {
            int[] arr = new int[26];
            for (int i = 0; i < 26; i++) {
                arr[i] = -1;
            }
            return arr;
        }
    }
}
