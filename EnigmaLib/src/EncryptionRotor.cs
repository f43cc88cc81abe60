/*
 * Base for each wiring stage: the char overload maps a letter to 0-25, runs the int overload and
 * returns an uppercase letter.
 */
namespace EnigmaLib {
    public abstract class EncryptionRotor : INamed {
        public char Encrypt(char pos) {
            int intPos = StaticLib.CharToInt26(pos);
            int intOut = Encrypt(intPos);
            char cOut = StaticLib.Int26ToChar(intOut);

            return cOut;
        }
        
        public abstract int Encrypt(int pos);

        public abstract string Name { get; set; }
    }
}
