/*
 * Drives a shown Form1 through controls found by name and checks the ciphertext, the rotor windows
 * and the messages. xUnit makes a new instance for each test, so every test gets its own form,
 * shown in the constructor and disposed afterward. Setting inputTb.Text is enough to re-encipher,
 * while the settings boxes are only read on Leave, which is why settings go through type and input
 * is assigned directly. Without changes, five A's give BDZGO, so the form starts with I II III and
 * reflector B.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using EnigmaWinForm;
using Xunit;

namespace EnigmaTests
{
    /// <summary>
    /// Drives a real, shown Form1 through its own controls, as a user does: Leave is raised
    /// through the box's protected OnLeave so that the designer's wiring runs.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        Form1 _form = new Form1();

        public Form1Tests()
        {
            _form.Show();
        }
        public void Dispose()
        {
            _form.Dispose();
        }

        Control box(string name)
        {
            // The true argument also searches nested controls; indexing [0] throws if no control
            // has that name.
            return _form.Controls.Find(name, true)[0];
        }
        void type(string name, string text)
        {
            box(name).Text = text;
            // The text is set first so that the Leave handler reads the new value.
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(box(name), new object[] { EventArgs.Empty });
        }
        void pick(string name, string item)
        {
            ((ComboBox)box(name)).SelectedItem = item;
        }
        string windows()
        {
            // The fourth-rotor window comes first; when no fourth rotor is fitted it is empty, so
            // F1 sees three letters, and enigma3Tb holds the rightmost, fastest rotor.
            return box("enigma4Tb").Text + box("enigma1Tb").Text + box("enigma2Tb").Text + box("enigma3Tb").Text;
        }

        [Fact]
        public void F1_TypingEnciphersAndShowsTheWindows()
        {
            box("inputTb").Text = "AAAAA";
            Assert.Equal("BDZGO", box("outputTb").Text);
            // Five letters step the rightmost window from A to F.
            Assert.Equal("AAF", windows());
            // The second input deciphers without a Reset, so the form enciphers each new text from
            // the start positions.
            box("inputTb").Text = "BDZGO";
            Assert.Equal("AAAAA", box("outputTb").Text);
        }

        [Fact]
        public void F2_EachRotorBoxOffersOnlyRotorsNotPickedInTheOtherTwo()
        {
            pick("rotor2Cb", "VI");
            pick("rotor1Cb", "II");
            pick("rotor1Cb", "IV");
            pick("reflectorCb", "C");
            var boxes = new[] { (ComboBox)box("rotor1Cb"), (ComboBox)box("rotor2Cb"), (ComboBox)box("rotor3Cb") };
            // After these picks the boxes hold IV, VI and III; each box then lists six items,
            // including its own choice but neither of the other two choices.
            Assert.Equal(new[] { "IV", "VI", "III" }, Array.ConvertAll(boxes, b => (string)b.SelectedItem));
            foreach (var b in boxes)
            {
                Assert.Equal(6, b.Items.Count);
                foreach (var other in boxes)
                    Assert.Equal(b == other, b.Items.Contains(other.SelectedItem));
            }
            box("inputTb").Text = "AAAAA";
            string output = box("outputTb").Text;
            box("inputTb").Text = output;
            // The changed rotors and reflector give a different ciphertext that still deciphers
            // back to AAAAA.
            Assert.NotEqual("BDZGO", output);
            Assert.Equal("AAAAA", box("outputTb").Text);
        }

        [Fact]
        public void F3_FourthRotorNeverStepsAndBetaAtAMatchesThreeRotors()
        {
            type("start1Tb", "Q");
            pick("rotor4Cb", "Beta");
            box("inputTb").Text = "AAAAA";
            string withBeta = box("outputTb").Text;
            // After five letters the fourth window still shows A.
            Assert.Equal("ARAF", windows());
            pick("rotor4Cb", "No 4th Rotor");
            // Removing the fourth rotor re-enciphers at once, and the output is the same as it was
            // with beta at A.
            Assert.Equal("NVXUO", box("outputTb").Text);
            Assert.Equal(withBeta, box("outputTb").Text);
        }

        [Fact]
        public void F4_RingSettingsAreTakenOnLeave()
        {
            type("ring1Tb", "B");
            type("ring2Tb", "B");
            type("ring3Tb", "B");
            box("inputTb").Text = "AAAAA";
            // Ring B on all three rotors gives the same EWTYX as the library test.
            Assert.Equal("EWTYX", box("outputTb").Text);
            type("ring2Tb", "BB");
            // The message ends with a trailing space.
            Assert.Equal("BB is an invalid ring setting. ", box("messageTb").Text);
        }

        [Fact]
        public void F5_StartPositionsAreTakenOnLeaveAndShownInTheWindows()
        {
            // Lowercase z is accepted and shown in the rightmost window.
            type("start3Tb", "z");
            Assert.Equal("AAZ", windows());
            box("inputTb").Text = "AAAAAA";
            // The first letter steps the window from Z to A, so the next five letters match the
            // ciphertext of a start at AAA.
            Assert.Equal("BDZGO", box("outputTb").Text.Substring(1));
            type("start2Tb", "1");
            Assert.Equal("1 is an invalid start setting. ", box("messageTb").Text);
        }

        [Fact]
        public void F6_PlugboardPairsAreTakenOnLeave()
        {
            box("inputTb").Text = "BBBBB";
            type("plugsTb", "AB");
            // Leaving plugsTb re-enciphers the text already in inputTb, and A-B turns BBBBB into
            // ADZGO.
            Assert.Equal("ADZGO", box("outputTb").Text);
            type("plugsTb", "AB A1");
            Assert.Equal("A1 is an invalid plug setting. ", box("messageTb").Text);
            // Neither failed entry leaves the output at ADZGO, the output for the A-B pair alone.
            Assert.Equal("AJLCS", box("outputTb").Text);
            type("plugsTb", "AB AC DE");
            Assert.Contains("A already links to B", box("messageTb").Text);
            Assert.Contains("Erasing all plugs", box("messageTb").Text);
            Assert.Equal("", box("plugsTb").Text);
            Assert.Equal("AJLCS", box("outputTb").Text);
        }
    }
}
