using EnigmaLib;

namespace HistoricalEnigma
{
    /// <summary>
    /// Builds each named rotor and reflector. Each wiring string maps the alphabet position to the
    /// output letter, and the char array gives the turnover letters.
    /// </summary>
    public static class HistoryFactory
    {
        public static Rotor RotorI()
        {
            var rVal = new Rotor("EKMFLGDQVZNTOWYHXUSPAIBRCJ", new char[] { 'Q' });
            rVal.Name = "I";
            return rVal;
        }
        public static Rotor RotorII()
        {
            var rVal = new StaticRotor("AJDKSIRUXBLHWTMCQGZNPYFVOE", new char[] { 'E' });
            rVal.Name = "II";
            return new Rotor(rVal);
        }
        public static Rotor RotorIII()
        {
            var rVal = new StaticRotor("BDFHJLCPRTXVZNYEIWGAKMUSQO", new char[] { 'V' });
            rVal.Name = "III";
            return new Rotor(rVal);
        }
        public static Rotor RotorIV()
        {
            var rVal = new StaticRotor("ESOVPZJAYQUIRHXLNFTGKDCMWB", new char[] { 'J' });
            rVal.Name = "IV";
            return new Rotor(rVal);
        }
        public static Rotor RotorV()
        {
            var rVal = new StaticRotor("VZBRGITYUPSDNHLXAWMJQOFECK", new char[] { 'Z' });
            rVal.Name = "V";
            return new Rotor(rVal);
        }


        public static Rotor RotorVI()
        {
            // VI to VIII have two turnover letters, so the rotor to their left steps twice per
            // revolution.
            var rVal = new StaticRotor("JPGVOUMFYQBENHZRDKASXLICTW", new char[] { 'Z', 'M' });
            rVal.Name = "VI";
            return new Rotor(rVal);
        }
        public static Rotor RotorVII()
        {
            var rVal = new StaticRotor("NZJHGRCXMYSWBOUFAIVLPEKQDT", new char[] { 'Z', 'M' });
            rVal.Name = "VII";
            return new Rotor(rVal);
        }
        public static Rotor RotorVIII()
        {
            var rVal = new StaticRotor("FKQHTLXOCBJSPDZRAMEWNIUYGV", new char[] { 'Z', 'M' });
            rVal.Name = "VIII";
            return new Rotor(rVal);
        }
        public static Rotor RotorBeta()
        {
            // Beta and Gamma have no turnover letters, so they never step the rotor beside them.
            var rVal = new StaticRotor("LEYJVCNIXWPBQMDRTAKZGFUHOS", new char[0]);
            rVal.Name = "Beta";
            return new ThinRotor(rVal);
        }
        public static Rotor RotorGamma()
        {
            var rVal = new StaticRotor("FSOKANUERHMBTIYCWLQPZXVGJD", new char[0]);
            rVal.Name = "Gamma";
            return new ThinRotor(rVal);
        }
        public static Reflector ReflectorA()
        {
            var rVal = new Reflector("EJMZALYXVBWFCRQUONTSPIKHGD");
            rVal.Name = "A";
            return rVal;
        }
        public static Reflector ReflectorB()
        {
            var rVal = new Reflector("YRUHQSLDPXNGOKMIEBFZCWVJAT");
            rVal.Name = "B";
            return rVal;
        }
        public static Reflector ReflectorC()
        {
            var rVal = new Reflector("FVPJIAOYEDRZXWGCTKUQSBNMHL");
            rVal.Name = "C";
            return rVal;
        }
        public static Reflector ReflectorBThin()
        {
            var rVal = new Reflector("ENKQAUYWJICOPBLMDXZVFTHRGS");
            // Name is display text. Lookups go through the HistoricalReflectors enum.
            rVal.Name = "B (Thin)";
            return rVal;
        }
        public static Reflector ReflectorCThin()
        {
            var rVal = new Reflector("RDOBJNTKVEHMLFCWZAXGYIPSUQ");
            rVal.Name = "C (Thin)";
            return rVal;
        }
    }
}
