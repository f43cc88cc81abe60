/*
 * A Windows Forms front end that keeps one EnigmaMachine set up from the form's controls and shows
 * the input text encrypted as it is typed. Each control handler pushes one setting into the
 * machine (the reflector, the optional fourth rotor, the three rotors, ring and start letters, and
 * plugboard pairs) and then calls encrypt. encrypt resets the machine, encrypts the whole input
 * box again and copies each rotor's visible letter into the window boxes. The boxes Rotor 1, 2 and
 * 3 drive machine positions 3, 2 and 1, and the fourth rotor uses position 4. Bad entries are
 * reported in messageTb rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EnigmaLib;
using HistoricalEnigma;

namespace EnigmaWinForm
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Starts with three rotors; rotor4Cb_SelectedIndexChanged switches between three and four
        /// with SetRotorCount.
        /// </summary>
        EnigmaMachine _enigma = new EnigmaMachine(3);
        /// <summary>
        /// Holds the Rotor 1, 2 and 3 boxes in that order, so their indexes are 0, 1 and 2 and the
        /// third index of any two is 3 minus their sum.
        /// </summary>
        ComboBox[] _rotorBoxes;
        /// <summary>
        /// Full rotor list that limitBoxes uses to refill the other boxes.
        /// </summary>
        string[] _standardRotors = new string[] { "I", "II", "III", "IV", "V", "VI", "VII", "VIII" };
        // Set while limitBoxes edits the lists: under Mono those edits raise the boxes'
        // SelectedIndexChanged, which must not run the rotor handlers again.
        bool _limiting = false;
        public Form1()
        {
            InitializeComponent();
            reflectorCb.SelectedIndex = 0;
            // Must be set before any rotor box gets a selection, because selecting raises its
            // handler and limitBoxes walks this array.
            _rotorBoxes = new ComboBox[] { rotor1Cb, rotor2Cb, rotor3Cb };
            // Index 0 is "No 4th Rotor", which sets the machine to three rotors and picks the
            // matching reflector.
            rotor4Cb.SelectedIndex = 0;
            // Each assignment raises that box's handler, which strips the chosen name from the
            // other two boxes, so index 0 of the later boxes falls on the next free rotor: I, then
            // II, then III.
            rotor1Cb.SelectedIndex = 0;
            rotor2Cb.SelectedIndex = 0;
            rotor3Cb.SelectedIndex = 0;
        }

        /// <summary>
        /// Three-rotor machines get the full B or C reflector and four-rotor machines the thin one,
        /// so this must run again whenever the rotor count changes.
        /// </summary>
        private void reflectorCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_enigma.GetRotorCount() == 3)
            {
                if (reflectorCb.SelectedItem.ToString().ToLower() == "b")
                {
                    _enigma.SetReflector(HistoryFactory.ReflectorB());
                }
                else
                {
                    _enigma.SetReflector(HistoryFactory.ReflectorC());
                }
            }
            else
            {
                if (reflectorCb.SelectedItem.ToString().ToLower() == "b")
                {
                    _enigma.SetReflector(HistoryFactory.ReflectorBThin());
                }
                else
                {
                    _enigma.SetReflector(HistoryFactory.ReflectorCThin());
                }
            }
            encrypt();
        }
        private void rotor4Cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            string item = rotor4Cb.SelectedItem.ToString().ToLower();
            Rotor r = null;
            switch (item)
            {
                case "beta":
                    r = HistoryFactory.RotorBeta();
                    break;
                case "gamma":
                    r = HistoryFactory.RotorGamma();
                    break;
            }
            // No match means "No 4th Rotor": the ring and start boxes are emptied and their Leave
            // handlers run, but those return at once because the count is now 3.
            if (r == null)
            {
                _enigma.SetRotorCount(3);
                ring4Tb.Text = "";
                ring4Tb_Leave(sender, e);
                start4Tb.Text = "";
                start4Tb_Leave(sender, e);
                enigma4Tb.Text = "";
            }
            else
            {
                // The count has to grow before SetRotor can fill position 4; ring and start then
                // go back to A through the normal Leave path.
                _enigma.SetRotorCount(4);
                _enigma.SetRotor(4, r);
                ring4Tb.Text = "A";
                ring4Tb_Leave(sender, e);
                start4Tb.Text = "A";
                start4Tb_Leave(sender, e);
            }
            // Switches between the thick and thin reflector for the new rotor count and
            // re-encrypts.
            reflectorCb_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Rotor 1 drives machine position 3, and choosing a rotor resets its ring and start to A;
        /// the handler does nothing while limitBoxes is editing the lists.
        /// </summary>
        private void rotor1Cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_limiting) return;
            limitBoxes(rotor1Cb);
            string item = rotor1Cb.SelectedItem.ToString();
            _enigma.SetRotor(3, getRotor(item));
            ring1Tb.Text = "A";
            ring1Tb_Leave(sender, e);
            start1Tb.Text = "A";
            start1Tb_Leave(sender, e);
            encrypt();
        }

        /// <summary>
        /// Same steps as the Rotor 1 handler, for machine position 2.
        /// </summary>
        private void rotor2Cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_limiting) return;
            limitBoxes(rotor2Cb);
            string item = rotor2Cb.SelectedItem.ToString();
            _enigma.SetRotor(2, getRotor(item));
            ring2Tb.Text = "A";
            ring2Tb_Leave(sender, e);
            start2Tb.Text = "A";
            start2Tb_Leave(sender, e);
            encrypt();
        }

        /// <summary>
        /// Same steps again, for machine position 1.
        /// </summary>
        private void rotor3Cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_limiting) return;
            limitBoxes(rotor3Cb);
            string item = rotor3Cb.SelectedItem.ToString();
            _enigma.SetRotor(1, getRotor(item));
            ring3Tb.Text = "A";
            ring3Tb_Leave(sender, e);
            start3Tb.Text = "A";
            start3Tb_Leave(sender, e);
            encrypt();
        }

        /// <summary>
        /// Maps a Roman-numeral name in any letter case to a new rotor from HistoryFactory; both
        /// "I" and any unknown name give rotor I.
        /// </summary>
        Rotor getRotor(string name)
        {
            name = name.ToLowerInvariant();
            switch (name)
            {
                case "ii":
                    return HistoryFactory.RotorII();
                case "iii":
                    return HistoryFactory.RotorIII();
                case "iv":
                    return HistoryFactory.RotorIV();
                case "v":
                    return HistoryFactory.RotorV();
                case "vi":
                    return HistoryFactory.RotorVI();
                case "vii":
                    return HistoryFactory.RotorVII();
                case "viii":
                    return HistoryFactory.RotorVIII();
            }
            return HistoryFactory.RotorI();
        }
        /// <summary>
        /// Removes cb's choice from the other two rotor boxes and refills each one with the
        /// standard names, leaving out cb's choice and the third box's choice. Example: cb is
        /// rotor1Cb (i = 0) with II chosen; for j = 1, k is 2, so rotor2Cb loses II and gets back
        /// any missing name other than II and rotor3Cb's pick.
        /// </summary>
        void limitBoxes(ComboBox cb)
        {
            _limiting = true;
            int i;
            // Finds cb's index; the loop below then visits the other two boxes.
            for (i = 0; i < _rotorBoxes.Length; i++) if (_rotorBoxes[i] == cb) break;
            for( int j = 0; j < _rotorBoxes.Length; j++)
            {
                if (_rotorBoxes[j] == cb) continue;
                int k = 3 - j - i;
                List<string> correctChoices = new List<string>(); // the types of rotors that should be in boxes
                correctChoices.AddRange(_standardRotors);
                correctChoices.Remove(cb.SelectedItem.ToString());
                if (_rotorBoxes[j].Items.Contains(cb.SelectedItem.ToString()))
                    _rotorBoxes[j].Items.Remove(cb.SelectedItem.ToString());
                // The third box can still have no selection while the constructor is filling the
                // boxes.
                if (_rotorBoxes[k].SelectedItem != null && correctChoices.Contains(_rotorBoxes[k].SelectedItem.ToString()))
                {
                    correctChoices.Remove(_rotorBoxes[k].SelectedItem.ToString());
                }
                if (_rotorBoxes[j].Items.Contains(_rotorBoxes[k].SelectedIndex.ToString()))
                {
                    _rotorBoxes[j].Items.Remove(_rotorBoxes[k].SelectedIndex.ToString());
                }
                // These boxes have Sorted set, so names added back fall into order.
                foreach(string choice in correctChoices)
                {
                    if (!_rotorBoxes[j].Items.Contains(choice))
                        _rotorBoxes[j].Items.Add(choice);
                }
            }
            _limiting = false;
        }
        /// <summary>
        /// With three rotors the box has just been emptied, and going on would post an invalid-ring
        /// message for the empty text.
        /// </summary>
        private void ring4Tb_Leave(object sender, EventArgs e)
        {
            if (_enigma.GetRotorCount() == 3) return;
            setRing(4, ring4Tb.Text);
        }
        /// <summary>
        /// The ring boxes for Rotor 1, 2 and 3 set positions 3, 2 and 1.
        /// </summary>
        private void ring1Tb_Leave(object sender, EventArgs e)
        {
            setRing(3, ring1Tb.Text);
        }
        private void ring2Tb_Leave(object sender, EventArgs e)
        {
            setRing(2, ring2Tb.Text);
        }
        private void ring3Tb_Leave(object sender, EventArgs e)
        {
            setRing(1, ring3Tb.Text);
        }

        /// <summary>
        /// Convert.ToChar throws unless the text is exactly one character, so empty or multi-letter
        /// input ends in the catch, as does any exception from SetRing; on failure nothing is
        /// re-encrypted and the message names the text.
        /// </summary>
        void setRing(int position, string t)
        {
            Rotor r = _enigma.GetRotor(position);
            try
            {
                r.SetRing(Convert.ToChar(t));
                encrypt();
            }
            catch
            {
                messageTb.Text = (t??"[null]") + " is an invalid ring setting. ";
            }
        }

        /// <summary>
        /// Skipped with three rotors, for the same reason as ring4Tb_Leave.
        /// </summary>
        private void start4Tb_Leave(object sender, EventArgs e)
        {
            if (_enigma.GetRotorCount() == 3) return;
            if (setStart(4, start4Tb.Text))
            {
                // The window shows the start letter at once, then encrypt replaces it with the
                // letter visible after the input has been processed.
                enigma4Tb.Text = start4Tb.Text.ToUpper(); 
                encrypt();
            }
        }
        private void start1Tb_Leave(object sender, EventArgs e)
        {
            if (setStart(3, start1Tb.Text))
            {
                enigma1Tb.Text = start1Tb.Text.ToUpper(); 
                encrypt();
            }
        }
        private void start2Tb_Leave(object sender, EventArgs e)
        {
            if (setStart(2, start2Tb.Text))
            {
                enigma2Tb.Text = start2Tb.Text.ToUpper(); 
                encrypt();
            }
        }
        private void start3Tb_Leave(object sender, EventArgs e)
        {
            if (setStart(1, start3Tb.Text))
            {
                enigma3Tb.Text = start3Tb.Text.ToUpper(); 
                encrypt();
            }
        }

        /// <summary>
        /// Returns false after posting a message when the text is not a single character or when
        /// CharToInt26 or SetStartPosition throws, so callers refresh their window box only on
        /// success.
        /// </summary>
        private bool setStart(int position, string t)
        {
            Rotor r = _enigma.GetRotor(position);
            try
            {
                r.SetStartPosition(StaticLib.CharToInt26(Convert.ToChar(t)));
                return true;
            }
            catch
            {
                messageTb.Text = (t ?? "[null]") + " is an invalid start setting. ";
                return false;
            }
        }
        private void plugsTb_Leave(object sender, EventArgs e)
        {
            // The plugs are rebuilt from the text each time the box is left, so deleting a pair
            // from the text removes that plug.
            _enigma.Plugboard.ClearAllPlugs();
            var parsed = plugsTb.Text.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            bool failed = false;
            int j;
            // Every pair is checked before any plug is set; the first bad one is reported and the
            // machine runs with no plugs. Example: "AB CDE" reports CDE and leaves the plugboard
            // empty.
            for (j = 0; j < parsed.Length; j++)
            {
                if (!isValidPlugSet(parsed[j]))
                {
                    failed = true;
                    break;
                }
            }
            if (failed)
            {
                messageTb.Text = (parsed[j] ?? "[null]") + " is an invalid plug setting. ";
                encrypt();
                return;
            }
            foreach (var plug in parsed)
            {
                // When SetPlugs throws, the box is emptied, every plug is erased and the pairs
                // after it are skipped.
                try {_enigma.Plugboard.SetPlugs(plug[0], plug[1]); }
                catch (Exception ex) {
                    messageTb.Text = ex.Message + "\r\nErasing all plugs";
                    plugsTb.Text = "";
                    _enigma.Plugboard.ClearAllPlugs();
                    break;
                }
            }
            encrypt();
        }
        /// <summary>
        /// Accepts exactly two different characters that CharToInt26 accepts. Pairs that share a
        /// letter across sets, such as AB AC, pass this check, so only SetPlugs can refuse them.
        /// </summary>
        bool isValidPlugSet(string ab)
        {
            if (ab == null) return false;
            if (ab.Length != 2) return false;
            if (ab[0] == ab[1]) return false;
            try{
                StaticLib.CharToInt26(ab[0]);
                StaticLib.CharToInt26(ab[1]);
            }catch{return false;}
            return true;
        }

        /// <summary>
        /// Every edit re-encrypts the whole text.
        /// </summary>
        private void inputTb_TextChanged(object sender, EventArgs e)
        {
            encrypt();
        }
        /// <summary>
        /// After Reset, the entire input is encrypted again from its first letter rather than only
        /// the new letter, so any setting change shows in the full output. If Reset throws, the
        /// output stays empty and the windows are not updated.
        /// </summary>
        void encrypt()
        {
            outputTb.Clear();
            try
            {
                _enigma.Reset();
            }
            catch
            {
                return;
            }
            string input;
            char letterIn, letterOut;
            input = inputTb.Text;
            for (int i=0; i < input.Length; i++) // loop through each # of letters
            {
                letterIn = input[i];
                letterOut = ' ';
                // A character that Encrypt rejects comes out as a space, so the output is always
                // as long as the input.
                try
                {
                    letterOut = _enigma.Encrypt(letterIn);
                }
                catch { }
                outputTb.AppendText(letterOut.ToString());
            }
            // The fourth window is updated only with four rotors; otherwise the fourth-rotor
            // handler has blanked it.
            if(_enigma.GetRotorCount()==4)
                enigma4Tb.Text = _enigma.GetRotor(4).GetVisibleLetter().ToString();
            // Windows 1, 2 and 3 show machine positions 3, 2 and 1.
            enigma1Tb.Text = _enigma.GetRotor(3).GetVisibleLetter().ToString();
            enigma2Tb.Text = _enigma.GetRotor(2).GetVisibleLetter().ToString();
            enigma3Tb.Text = _enigma.GetRotor(1).GetVisibleLetter().ToString();
        }
    }
}
