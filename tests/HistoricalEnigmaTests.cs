/*
 * Tests HistoricalEnigma, which enforces the M3 Army, M3 Navy and M4 model rules: which rotors and
 * reflectors fit which slots, whether the fourth slot is available, and a plugboard of at most
 * eleven pairs. Each test gets a fresh _enigma. Parts are taken from the machine's own GetRotor
 * and GetReflector, because H2 shows a rotor from HistoryFactory is refused. encrypt calls Reset
 * before enciphering, so every call starts from the start positions.
 */
using System;
using EnigmaLib;
using HistoricalEnigma;
using Xunit;

namespace EnigmaTests
{
    public class HistoricalEnigmaTests
    {
        IUiHistoricalEnigma _enigma = new HistoricalEnigma.HistoricalEnigma();

        void fit(HistoricalReflectors reflector)
        {
            // Slot 1 is the rightmost, so this matches the I II III setup of the library tests.
            _enigma.SetRotorInSlot1(_enigma.GetRotor(HistoricalRotors.III));
            _enigma.SetRotorInSlot2(_enigma.GetRotor(HistoricalRotors.II));
            _enigma.SetRotorInSlot3(_enigma.GetRotor(HistoricalRotors.I));
            _enigma.SetReflector(_enigma.GetReflector(reflector));
        }
        string encrypt(string text)
        {
            _enigma.Reset();
            return string.Concat(Array.ConvertAll(text.ToCharArray(), c => _enigma.Encrypt(c)));
        }
        ThinRotor beta()
        {
            return (ThinRotor)_enigma.GetRotor(HistoricalRotors.Beta);
        }

        [Fact]
        public void H1_ModelsChangeInAnyOrderWithPartsFittedOrNot()
        {
            int changes = 0;
            _enigma.StateChanged += (s, e) => changes++;
            _enigma.ChangeStateToM3Navy();
            _enigma.ChangeStateToM3Army();
            _enigma.ChangeStateToM4();
            Assert.True(_enigma.Slot4IsVisible());
            Assert.Equal(4, _enigma.GetRotorCount());

            fit(HistoricalReflectors.BThin);
            _enigma.SetRotorInSlot2(_enigma.GetRotor(HistoricalRotors.VI));
            _enigma.SetRotorInSlot4(beta());
            _enigma.ChangeStateToM3Navy();
            // Navy hides slot 4 and keeps VI in slot 2.
            Assert.False(_enigma.Slot4IsVisible());
            Assert.Equal(3, _enigma.GetRotorCount());
            Assert.Same(_enigma.GetRotor(HistoricalRotors.VI), _enigma.GetRotor(2));
            _enigma.ChangeStateToM3Army();
            // Army does not keep VI, so slot 2 is empty while III stays in slot 1.
            Assert.Null(_enigma.GetRotor(2));
            Assert.Same(_enigma.GetRotor(HistoricalRotors.III), _enigma.GetRotor(1));
            _enigma.ChangeStateToM4();
            // Going back to M4 needs beta to be fitted again.
            _enigma.SetRotorInSlot4(beta());
            Assert.Equal(4, _enigma.GetPosition(beta()));
            // The six ChangeStateTo calls match the expected count of six StateChanged events.
            Assert.Equal(6, changes);
        }

        [Fact]
        public void H2_RefusesPartsTheModelDoesNotAllow()
        {
            // In the starting model, rotor VI, a factory-made rotor I, the thin B reflector and
            // slot 4 are all refused.
            Assert.Throws<Exception>(() => _enigma.SetRotorInSlot1(_enigma.GetRotor(HistoricalRotors.VI)));
            Assert.Throws<Exception>(() => _enigma.SetRotorInSlot1(HistoryFactory.RotorI()));
            Assert.Throws<Exception>(() => _enigma.SetReflector(_enigma.GetReflector(HistoricalReflectors.BThin)));
            Assert.Equal("Slot 4 is not currently available for use",
                Assert.Throws<Exception>(() => _enigma.SetRotorInSlot4(beta())).Message);
            _enigma.ChangeStateToM4();
            // In M4, beta may only go in slot 4, and reflectors A and B are refused.
            Assert.Equal("Only non-thin rotors can be used here.",
                Assert.Throws<Exception>(() => _enigma.SetRotorInSlot3(beta())).Message);
            Assert.Throws<Exception>(() => _enigma.SetReflector(_enigma.GetReflector(HistoricalReflectors.B)));
            Assert.Throws<Exception>(() => _enigma.SetReflector(_enigma.GetReflector(HistoricalReflectors.A)));
        }

        [Fact]
        public void H3_PlugboardTakesElevenPairsAndRefusesTheTwelfth()
        {
            for (int i = 0; i < 11; i++)
                _enigma.SetPlugs((char)('A' + 2 * i), (char)('B' + 2 * i));
            Assert.Equal(11, _enigma.PlugPairCount);
            Assert.Throws<Exception>(() => _enigma.SetPlugs('W', 'X'));
            _enigma.RemovePlugs('A', 'B');
            _enigma.SetPlugs('W', 'X');
            Assert.Equal(11, _enigma.GetPlugs().Length);
        }

        [Fact]
        public void H4_M4WithBetaAtAAndThinBEnciphersAsM3WithB()
        {
            fit(HistoricalReflectors.B);
            Assert.Equal("BDZGO", encrypt("AAAAA"));

            _enigma.ChangeStateToM4();
            _enigma.SetReflector(_enigma.GetReflector(HistoricalReflectors.BThin));
            _enigma.SetRotorInSlot4(beta());
            // With thin B and beta at A, M4 gives the same BDZGO as the M3; beta still shows A
            // after five letters, and the round trip still holds.
            Assert.Equal("BDZGO", encrypt("AAAAA"));
            Assert.Equal('A', beta().GetVisibleLetter());
            Assert.Equal("AAAAA", encrypt("BDZGO"));
        }
    }
}
