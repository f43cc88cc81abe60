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
            // The name is set on the StaticRotor before wrapping, so the Rotor receives a fully
            // set up StaticRotor.
            var staticRotor = new StaticRotor("AJDKSIRUXBLHWTMCQGZNPYFVOE", new char[] { 'E' });
            staticRotor.Name = "II";
            return new Rotor(staticRotor);
        }
        public static Rotor RotorIII()
        {
            var staticRotor = new StaticRotor("BDFHJLCPRTXVZNYEIWGAKMUSQO", new char[] { 'V' });
            staticRotor.Name = "III";
            return new Rotor(staticRotor);
        }
        public static Rotor RotorIV()
        {
            var staticRotor = new StaticRotor("ESOVPZJAYQUIRHXLNFTGKDCMWB", new char[] { 'J' });
            staticRotor.Name = "IV";
            return new Rotor(staticRotor);
        }
        public static Rotor RotorV()
        {
            var staticRotor = new StaticRotor("VZBRGITYUPSDNHLXAWMJQOFECK", new char[] { 'Z' });
            staticRotor.Name = "V";
            return new Rotor(staticRotor);
        }


        public static Rotor RotorVI()
        {
            // VI to VIII have two turnover letters, so the rotor to their left steps twice per
            // revolution.
            var staticRotor = new StaticRotor("JPGVOUMFYQBENHZRDKASXLICTW", new char[] { 'Z', 'M' });
            staticRotor.Name = "VI";
            return new Rotor(staticRotor);
        }
        public static Rotor RotorVII()
        {
            var staticRotor = new StaticRotor("NZJHGRCXMYSWBOUFAIVLPEKQDT", new char[] { 'Z', 'M' });
            staticRotor.Name = "VII";
            return new Rotor(staticRotor);
        }
        public static Rotor RotorVIII()
        {
            var staticRotor = new StaticRotor("FKQHTLXOCBJSPDZRAMEWNIUYGV", new char[] { 'Z', 'M' });
            staticRotor.Name = "VIII";
            return new Rotor(staticRotor);
        }
        public static Rotor RotorBeta()
        {
            // Beta and Gamma have no turnover letters, so they never step the rotor beside them.
            var staticRotor = new StaticRotor("LEYJVCNIXWPBQMDRTAKZGFUHOS", new char[0]);
            staticRotor.Name = "Beta";
            // The declared return type is Rotor, but the object is a ThinRotor. HistoricalEnigma's
            // setThickRotor checks this runtime type to keep it out of slots 1 to 3, and
            // SetRotorInSlot4 takes a ThinRotor, so callers must cast the result.
            return new ThinRotor(staticRotor);
        }
        public static Rotor RotorGamma()
        {
            var staticRotor = new StaticRotor("FSOKANUERHMBTIYCWLQPZXVGJD", new char[0]);
            staticRotor.Name = "Gamma";
            return new ThinRotor(staticRotor);
        }
        public static Reflector ReflectorA()
        {
            // Reflectors take only a wiring string, with no turnover array.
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
            // Thin reflectors are plain Reflector objects with no thin subtype. Only their wiring
            // and name set them apart.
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
