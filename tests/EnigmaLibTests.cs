/*
 * Exercises the EnigmaLib machine through xUnit by building a three-rotor machine from
 * HistoryFactory parts, enciphering one character at a time and checking ciphertext, rotor
 * windows, plugboard pairs, refused setups and raised events. The helpers keep no state of their
 * own, so every test starts from a fresh machine. windows and start both treat the highest
 * position as the leftmost letter, so strings read left to right as the rotors sit. The tests call
 * Reset between enciphering and deciphering because the round trip only works from the same rotor
 * positions.
 */
using System;
using System.Collections.Generic;
using EnigmaLib;
using HistoricalEnigma;
using Xunit;

namespace EnigmaTests
{
    public class EnigmaLibTests
    {
        /// <summary>
        /// Rotors I II III, left to right, and reflector B; position 1 is the rightmost rotor.
        /// </summary>
        static EnigmaMachine machine()
        {
            var enigma = new EnigmaMachine(3);
            enigma.SetReflector(HistoryFactory.ReflectorB());
            enigma.SetRotor(3, HistoryFactory.RotorI());
            enigma.SetRotor(2, HistoryFactory.RotorII());
            enigma.SetRotor(1, HistoryFactory.RotorIII());
            return enigma;
        }
        static string encrypt(IUiEnigmaMachine enigma, string text)
        {
            // Each character goes through Encrypt in order, so the machine steps once per
            // character and its state carries over between calls.
            return string.Concat(Array.ConvertAll(text.ToCharArray(), c => enigma.Encrypt(c)));
        }
        static string windows(IUiEnigmaMachine enigma)
        {
            string rVal = "";
            // Counts down from GetRotorCount, so position 3 comes first; with I II III at their
            // start the result is "AAA".
            for (int i = enigma.GetRotorCount(); i > 0; i--)
                rVal += enigma.GetRotor(i).GetVisibleLetter();
            return rVal;
        }
        static void start(IUiEnigmaMachine enigma, string letters)
        {
            // letters[0] goes to the highest position, so "ADU" puts A on rotor 3, D on rotor 2
            // and U on rotor 1.
            for (int i = 0; i < letters.Length; i++)
                enigma.GetRotor(letters.Length - i).SetStartPosition(StaticLib.CharToInt26(letters[i]));
        }

        [Fact]
        public void L1_EncryptsAndResetGivesThePlaintextBack()
        {
            var enigma = machine();
            // Lowercase input is accepted and the output is uppercase; deciphering BDZGO after
            // Reset gives the A's back because the machine is reciprocal.
            Assert.Equal("BDZGO", encrypt(enigma, "aaaaa"));
            enigma.Reset();
            Assert.Equal("AAAAA", encrypt(enigma, "BDZGO"));

            var five = new EnigmaMachine(5);
            for (int i = 1; i <= 5; i++)
                five.SetRotor(i, i % 2 == 0 ? HistoryFactory.RotorIV() : HistoryFactory.RotorV());
            five.SetReflector(HistoryFactory.ReflectorC());
            string cipher = encrypt(five, "HELLOWORLD");
            Assert.NotEqual("HELLOWORLD", cipher);
            five.Reset();
            Assert.Equal("HELLOWORLD", encrypt(five, cipher));
        }

        [Fact]
        public void RingSettingsShiftTheWiring()
        {
            var enigma = machine();
            for (int i = 1; i <= 3; i++)
                enigma.GetRotor(i).SetRing('B');
            enigma.Reset();
            // With ring B on all three rotors, five A's from the start give EWTYX rather than
            // BDZGO.
            Assert.Equal("EWTYX", encrypt(enigma, "AAAAA"));
        }

        [Fact]
        public void L2_StepsWithTheDoubleStepAndReverseUndoesIt()
        {
            var enigma = machine();
            // Press 1 steps rotor 1 from U to V, giving ADV; press 2 turns rotor 1 past V and
            // carries rotor 2 from D to E, giving AEW; press 3 finds rotor 2 at E, so it steps
            // itself and rotor 3 (the double step), giving BFX.
            start(enigma, "ADU");
            var seen = new List<string>();
            for (int i = 0; i < 3; i++)
            {
                enigma.Encrypt('A');
                seen.Add(windows(enigma));
            }
            Assert.Equal(new[] { "ADV", "AEW", "BFX" }, seen);
            for (int i = 0; i < 3; i++)
                enigma.Reverse();
            Assert.Equal("ADU", windows(enigma));
        }

        [Fact]
        public void L2_HandTurnsMoveTheStartAndAutoAdvanceOffOrAThinRotorStaysPut()
        {
            var enigma = machine();
            Rotor fast = enigma.GetRotor(1);
            // From A, two hand reverses reach Y and one advance gives Z; the later Reset returns
            // to Z with StartPosition 25, so hand turns also set the start position.
            fast.ManualReverse();
            fast.ManualReverse();
            fast.ManualAdvance();
            Assert.Equal('Z', fast.GetVisibleLetter());
            enigma.Encrypt('A');
            enigma.Reset();
            Assert.Equal(25, fast.StartPosition);
            Assert.Equal("AAZ", windows(enigma));

            // With AutoAdvance off, neither Encrypt nor Reverse moves the windows away from AAZ.
            enigma.AutoAdvance = false;
            enigma.Encrypt('A');
            enigma.Reverse();
            Assert.Equal("AAZ", windows(enigma));

            enigma.AutoAdvance = true;
            // The new thin rotor shows A, so the windows read AAA; after one letter the expected
            // ABA means the thin rotor held at A while rotor 2 stepped from A to B.
            enigma.SetRotor(1, new ThinRotor("BDFHJLCPRTXVZNYEIWGAKMUSQO", 'A'));
            enigma.Encrypt('A');
            Assert.Equal("ABA", windows(enigma));
        }

        [Fact]
        public void L3_PlugboardPairsAndItsErrors()
        {
            var enigma = machine();
            IUiPlugboard plugs = enigma.Plugboard;
            // Lowercase b is accepted, and each pair is reported with its letters sorted, so Z
            // with C is listed as "CZ".
            plugs.SetPlugs('A', 'b');
            plugs.SetPlugs('Z', 'C');
            Assert.Equal(new[] { "AB", "CZ" }, plugs.GetPlugs());
            Assert.Equal(2, plugs.Count);
            // With A-B and C-Z plugged, B enters the rotors as A, and the output letters B and Z
            // of BDZGO come out as A and C, giving ADCGO.
            Assert.Equal("ADCGO", encrypt(enigma, "BBBBB"));

            Assert.Equal("Cannot put D in A. A already links to B", Assert.Throws<Exception>(() => plugs.SetPlugs('A', 'D')).Message);
            Assert.Equal("Cannot put D in B. B already links to A", Assert.Throws<Exception>(() => plugs.SetPlugs('D', 'B')).Message);
            // Removing a pair that is not linked throws, but C-Z can be removed in either letter
            // order; self-pairs like E-E are refused for both set and remove.
            Assert.Throws<Exception>(() => plugs.RemovePlugs('A', 'C'));
            plugs.RemovePlugs('C', 'Z');
            Assert.Equal(new[] { "AB" }, plugs.GetPlugs());
            Assert.Throws<Exception>(() => plugs.SetPlugs('E', 'E'));
            Assert.Throws<Exception>(() => plugs.RemovePlugs('E', 'E'));
            Assert.Equal(1, plugs.Count);
            plugs.ClearAllPlugs();
            Assert.Equal(0, plugs.Count);
            Assert.Empty(plugs.GetPlugs());
        }

        [Fact]
        public void L1_MachineRefusesBadSetupsAndRelinksItsChain()
        {
            var enigma = machine();
            Rotor r = enigma.GetRotor(1);
            // These are all refused: one rotor in two positions, a rotor count of zero, removing a
            // rotor that isn't fitted, a reflector whose wiring isn't mutual (A to B but B to C),
            // a rotor wiring with a repeated letter, and a non-letter input.
            Assert.Throws<Exception>(() => enigma.SetRotor(2, r));
            Assert.Throws<Exception>(() => enigma.SetRotorCount(0));
            Assert.Throws<Exception>(() => enigma.RemoveRotor(HistoryFactory.RotorIV()));
            Assert.Throws<Exception>(() => new Reflector("BCADEFGHIJKLMNOPQRSTUVWXYZ"));
            Assert.Throws<Exception>(() => new StaticRotor("AACDEFGHIJKLMNOPQRSTUVWXYZ"));
            Assert.Throws<Exception>(() => enigma.Encrypt('1'));

            // Removing a rotor leaves its position null until a rotor is set there again.
            enigma.RemoveRotor(r);
            Assert.Null(enigma.GetRotor(1));
            enigma.SetRotor(1, r);
            Assert.Equal(1, enigma.GetPosition(r));
            Rotor beta = HistoryFactory.RotorBeta();
            enigma.SetRotorCount(4);
            enigma.SetRotor(4, beta);
            enigma.SetReflector(HistoryFactory.ReflectorBThin());
            // Shrinking back to three rotors drops beta from the chain: the output is BDZGO again,
            // beta can no longer be removed, and after growing to four it must be set in position
            // 4 once more.
            enigma.SetRotorCount(3);
            enigma.SetReflector(HistoryFactory.ReflectorB());
            enigma.Reset();
            Assert.Equal("BDZGO", encrypt(enigma, "AAAAA"));
            Assert.Throws<Exception>(() => enigma.RemoveRotor(beta));
            enigma.SetRotorCount(4);
            enigma.SetRotor(4, beta);
            Assert.Equal(4, enigma.GetPosition(beta));
        }

        [Fact]
        public void L4_ChangesRaiseTheirEvents()
        {
            var enigma = new EnigmaMachine(2);
            var log = new List<string>();
            // Each handler logs the event name and its arguments, so the order of the log is the
            // order in which the events were raised.
            enigma.RotorAdded += (s, e) => log.Add("added " + (e.Rotor == null ? "null" : e.Rotor.Name) + " " + e.Position);
            enigma.RotorRemoved += (s, e) => log.Add("removed " + e.Rotor.Name + " " + e.Position);
            enigma.ReflectorAdded += (s, e) => log.Add("reflector " + e.Reflector.Name);
            enigma.ReflectorRemoved += (s, e) => log.Add("reflector off " + (e.Reflector == null ? "null" : e.Reflector.Name));
            enigma.RotorCountChanged += (s, e) => log.Add("count " + enigma.GetRotorCount());
            enigma.AutoAdvanceChanged += (s, e) => log.Add("auto " + enigma.AutoAdvance);
            enigma.Plugboard.PlugsAdded += (s, e) => log.Add("plug " + e.Plug1 + e.Plug2);
            enigma.Plugboard.PlugsRemoved += (s, e) => log.Add("unplug " + e.Plug1 + e.Plug2);

            Rotor one = HistoryFactory.RotorI();
            one.PositionChanged += (s, e) => log.Add("position " + one.GetVisibleLetter());
            one.StartPositionChanged += (s, e) => log.Add("start " + one.StartPosition);
            one.RingSettingsChanged += (s, e) => log.Add("ring");

            enigma.SetRotor(1, one);
            enigma.SetRotor(1, HistoryFactory.RotorII());
            enigma.SetReflector(HistoryFactory.ReflectorB());
            enigma.SetReflector(HistoryFactory.ReflectorC());
            enigma.SetRotorCount(3);
            enigma.AutoAdvance = true;
            enigma.AutoAdvance = false;
            enigma.Plugboard.SetPlugs('A', 'B');
            enigma.Plugboard.ClearAllPlugs();
            one.SetStartPosition(2);
            one.ManualAdvance();
            one.SetRing('C');
            one.SetRing('C');

            // Replacing a rotor raises removed for the old one before added for the new one; the
            // first reflector reports a null removal; AutoAdvance=true logs nothing; clearing the
            // plugs raises an unplug event for AB; start 2 then moves the window to C; a hand
            // advance logs position D and start 3; setting the same ring twice raises only one
            // event.
            Assert.Equal(new[] {
                "added I 1", "removed I 1", "added II 1",
                "reflector off null", "reflector B", "reflector off B", "reflector C",
                "count 3", "auto False", "plug AB", "unplug AB",
                "start 2", "position C", "position D", "start 3", "ring" }, log);
        }
    }
}
