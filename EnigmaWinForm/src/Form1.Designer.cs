namespace EnigmaWinForm
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.reflectorCb = new System.Windows.Forms.ComboBox();
            this.rotor4Cb = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ring4Tb = new System.Windows.Forms.TextBox();
            this.start4Tb = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.rotor1Cb = new System.Windows.Forms.ComboBox();
            this.ring1Tb = new System.Windows.Forms.TextBox();
            this.start1Tb = new System.Windows.Forms.TextBox();
            this.rotor2Cb = new System.Windows.Forms.ComboBox();
            this.ring2Tb = new System.Windows.Forms.TextBox();
            this.start2Tb = new System.Windows.Forms.TextBox();
            this.rotor3Cb = new System.Windows.Forms.ComboBox();
            this.ring3Tb = new System.Windows.Forms.TextBox();
            this.start3Tb = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.plugsTb = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.enigma4Tb = new System.Windows.Forms.TextBox();
            this.enigma1Tb = new System.Windows.Forms.TextBox();
            this.enigma2Tb = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.enigma3Tb = new System.Windows.Forms.TextBox();
            this.inputTb = new System.Windows.Forms.TextBox();
            this.outputTb = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.messageTb = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // reflectorCb
            // 
            this.reflectorCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reflectorCb.FormattingEnabled = true;
            this.reflectorCb.Items.AddRange(new object[] {
            "B",
            "C"});
            this.reflectorCb.Location = new System.Drawing.Point(93, 32);
            this.reflectorCb.Name = "reflectorCb";
            this.reflectorCb.Size = new System.Drawing.Size(47, 21);
            this.reflectorCb.TabIndex = 0;
            this.reflectorCb.SelectedIndexChanged += new System.EventHandler(this.reflectorCb_SelectedIndexChanged);
            // 
            // rotor4Cb
            // 
            this.rotor4Cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rotor4Cb.FormattingEnabled = true;
            this.rotor4Cb.Items.AddRange(new object[] {
            "No 4th Rotor",
            "Beta",
            "Gamma"});
            this.rotor4Cb.Location = new System.Drawing.Point(146, 32);
            this.rotor4Cb.Name = "rotor4Cb";
            this.rotor4Cb.Size = new System.Drawing.Size(84, 21);
            this.rotor4Cb.TabIndex = 0;
            this.rotor4Cb.SelectedIndexChanged += new System.EventHandler(this.rotor4Cb_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Ring (A-Z)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Start at (A-Z)";
            // 
            // ring4Tb
            // 
            this.ring4Tb.Location = new System.Drawing.Point(146, 59);
            this.ring4Tb.Name = "ring4Tb";
            this.ring4Tb.Size = new System.Drawing.Size(84, 20);
            this.ring4Tb.TabIndex = 3;
            this.ring4Tb.Text = "A";
            this.ring4Tb.Leave += new System.EventHandler(this.ring4Tb_Leave);
            // 
            // start4Tb
            // 
            this.start4Tb.Location = new System.Drawing.Point(146, 83);
            this.start4Tb.Name = "start4Tb";
            this.start4Tb.Size = new System.Drawing.Size(84, 20);
            this.start4Tb.TabIndex = 4;
            this.start4Tb.Text = "A";
            this.start4Tb.Leave += new System.EventHandler(this.start4Tb_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Rotor";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(90, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Reflector";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(146, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Rotor 4";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(233, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Rotor 1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(278, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Rotor 2";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(323, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Rotor 3";
            // 
            // rotor1Cb
            // 
            this.rotor1Cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rotor1Cb.FormattingEnabled = true;
            this.rotor1Cb.Items.AddRange(new object[] {
            "I",
            "II",
            "III",
            "IV",
            "V",
            "VI",
            "VII",
            "VIII"});
            this.rotor1Cb.Location = new System.Drawing.Point(236, 32);
            this.rotor1Cb.Name = "rotor1Cb";
            this.rotor1Cb.Size = new System.Drawing.Size(39, 21);
            this.rotor1Cb.Sorted = true;
            this.rotor1Cb.TabIndex = 11;
            this.rotor1Cb.SelectedIndexChanged += new System.EventHandler(this.rotor1Cb_SelectedIndexChanged);
            // 
            // ring1Tb
            // 
            this.ring1Tb.Location = new System.Drawing.Point(236, 59);
            this.ring1Tb.Name = "ring1Tb";
            this.ring1Tb.Size = new System.Drawing.Size(39, 20);
            this.ring1Tb.TabIndex = 12;
            this.ring1Tb.Text = "A";
            this.ring1Tb.Leave += new System.EventHandler(this.ring1Tb_Leave);
            // 
            // start1Tb
            // 
            this.start1Tb.Location = new System.Drawing.Point(236, 83);
            this.start1Tb.Name = "start1Tb";
            this.start1Tb.Size = new System.Drawing.Size(39, 20);
            this.start1Tb.TabIndex = 13;
            this.start1Tb.Text = "A";
            this.start1Tb.Leave += new System.EventHandler(this.start1Tb_Leave);
            // 
            // rotor2Cb
            // 
            this.rotor2Cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rotor2Cb.FormattingEnabled = true;
            this.rotor2Cb.Items.AddRange(new object[] {
            "I",
            "II",
            "III",
            "IV",
            "V",
            "VI",
            "VII",
            "VIII"});
            this.rotor2Cb.Location = new System.Drawing.Point(281, 32);
            this.rotor2Cb.Name = "rotor2Cb";
            this.rotor2Cb.Size = new System.Drawing.Size(39, 21);
            this.rotor2Cb.Sorted = true;
            this.rotor2Cb.TabIndex = 14;
            this.rotor2Cb.SelectedIndexChanged += new System.EventHandler(this.rotor2Cb_SelectedIndexChanged);
            // 
            // ring2Tb
            // 
            this.ring2Tb.Location = new System.Drawing.Point(281, 59);
            this.ring2Tb.Name = "ring2Tb";
            this.ring2Tb.Size = new System.Drawing.Size(39, 20);
            this.ring2Tb.TabIndex = 15;
            this.ring2Tb.Text = "A";
            this.ring2Tb.Leave += new System.EventHandler(this.ring2Tb_Leave);
            // 
            // start2Tb
            // 
            this.start2Tb.Location = new System.Drawing.Point(281, 83);
            this.start2Tb.Name = "start2Tb";
            this.start2Tb.Size = new System.Drawing.Size(39, 20);
            this.start2Tb.TabIndex = 16;
            this.start2Tb.Text = "A";
            this.start2Tb.Leave += new System.EventHandler(this.start2Tb_Leave);
            // 
            // rotor3Cb
            // 
            this.rotor3Cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rotor3Cb.FormattingEnabled = true;
            this.rotor3Cb.Items.AddRange(new object[] {
            "I",
            "II",
            "III",
            "IV",
            "V",
            "VI",
            "VII",
            "VIII"});
            this.rotor3Cb.Location = new System.Drawing.Point(326, 32);
            this.rotor3Cb.Name = "rotor3Cb";
            this.rotor3Cb.Size = new System.Drawing.Size(39, 21);
            this.rotor3Cb.Sorted = true;
            this.rotor3Cb.TabIndex = 17;
            this.rotor3Cb.SelectedIndexChanged += new System.EventHandler(this.rotor3Cb_SelectedIndexChanged);
            // 
            // ring3Tb
            // 
            this.ring3Tb.Location = new System.Drawing.Point(326, 59);
            this.ring3Tb.Name = "ring3Tb";
            this.ring3Tb.Size = new System.Drawing.Size(39, 20);
            this.ring3Tb.TabIndex = 18;
            this.ring3Tb.Text = "A";
            this.ring3Tb.Leave += new System.EventHandler(this.ring3Tb_Leave);
            // 
            // start3Tb
            // 
            this.start3Tb.Location = new System.Drawing.Point(326, 83);
            this.start3Tb.Name = "start3Tb";
            this.start3Tb.Size = new System.Drawing.Size(39, 20);
            this.start3Tb.TabIndex = 19;
            this.start3Tb.Text = "A";
            this.start3Tb.Leave += new System.EventHandler(this.start3Tb_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 112);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Plugboard sets";
            // 
            // plugsTb
            // 
            this.plugsTb.Location = new System.Drawing.Point(93, 109);
            this.plugsTb.Name = "plugsTb";
            this.plugsTb.Size = new System.Drawing.Size(272, 20);
            this.plugsTb.TabIndex = 21;
            this.plugsTb.Leave += new System.EventHandler(this.plugsTb_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(90, 132);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(269, 13);
            this.label10.TabIndex = 22;
            this.label10.Text = "* 2 letter sets separated by spaces. Example: AB CD EF";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.plugsTb);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.start3Tb);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.ring3Tb);
            this.groupBox1.Controls.Add(this.rotor4Cb);
            this.groupBox1.Controls.Add(this.rotor3Cb);
            this.groupBox1.Controls.Add(this.reflectorCb);
            this.groupBox1.Controls.Add(this.start2Tb);
            this.groupBox1.Controls.Add(this.ring4Tb);
            this.groupBox1.Controls.Add(this.ring2Tb);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.rotor2Cb);
            this.groupBox1.Controls.Add(this.start4Tb);
            this.groupBox1.Controls.Add(this.start1Tb);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.ring1Tb);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.rotor1Cb);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(382, 155);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Settings";
            // 
            // enigma4Tb
            // 
            this.enigma4Tb.Location = new System.Drawing.Point(6, 19);
            this.enigma4Tb.Name = "enigma4Tb";
            this.enigma4Tb.ReadOnly = true;
            this.enigma4Tb.Size = new System.Drawing.Size(23, 20);
            this.enigma4Tb.TabIndex = 25;
            // 
            // enigma1Tb
            // 
            this.enigma1Tb.Location = new System.Drawing.Point(35, 19);
            this.enigma1Tb.Name = "enigma1Tb";
            this.enigma1Tb.ReadOnly = true;
            this.enigma1Tb.Size = new System.Drawing.Size(23, 20);
            this.enigma1Tb.TabIndex = 26;
            // 
            // enigma2Tb
            // 
            this.enigma2Tb.Location = new System.Drawing.Point(64, 19);
            this.enigma2Tb.Name = "enigma2Tb";
            this.enigma2Tb.ReadOnly = true;
            this.enigma2Tb.Size = new System.Drawing.Size(23, 20);
            this.enigma2Tb.TabIndex = 27;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.enigma3Tb);
            this.groupBox2.Controls.Add(this.enigma4Tb);
            this.groupBox2.Controls.Add(this.enigma2Tb);
            this.groupBox2.Controls.Add(this.enigma1Tb);
            this.groupBox2.Location = new System.Drawing.Point(12, 173);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(125, 54);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Enigma Windows";
            // 
            // enigma3Tb
            // 
            this.enigma3Tb.Location = new System.Drawing.Point(93, 19);
            this.enigma3Tb.Name = "enigma3Tb";
            this.enigma3Tb.ReadOnly = true;
            this.enigma3Tb.Size = new System.Drawing.Size(23, 20);
            this.enigma3Tb.TabIndex = 28;
            // 
            // inputTb
            // 
            this.inputTb.Location = new System.Drawing.Point(54, 233);
            this.inputTb.Multiline = true;
            this.inputTb.Name = "inputTb";
            this.inputTb.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.inputTb.Size = new System.Drawing.Size(340, 59);
            this.inputTb.TabIndex = 29;
            this.inputTb.TextChanged += new System.EventHandler(this.inputTb_TextChanged);
            // 
            // outputTb
            // 
            this.outputTb.Location = new System.Drawing.Point(54, 298);
            this.outputTb.Multiline = true;
            this.outputTb.Name = "outputTb";
            this.outputTb.ReadOnly = true;
            this.outputTb.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.outputTb.Size = new System.Drawing.Size(340, 59);
            this.outputTb.TabIndex = 30;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 236);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(31, 13);
            this.label11.TabIndex = 31;
            this.label11.Text = "Input";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 301);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(39, 13);
            this.label12.TabIndex = 32;
            this.label12.Text = "Output";
            // 
            // messageTb
            // 
            this.messageTb.Location = new System.Drawing.Point(143, 173);
            this.messageTb.Multiline = true;
            this.messageTb.Name = "messageTb";
            this.messageTb.ReadOnly = true;
            this.messageTb.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.messageTb.Size = new System.Drawing.Size(251, 54);
            this.messageTb.TabIndex = 33;
            this.messageTb.Text = "(error messages can appear here)";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 366);
            this.Controls.Add(this.messageTb);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.outputTb);
            this.Controls.Add(this.inputTb);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "Form1";
            this.Text = "Enigma";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.ComboBox reflectorCb;
        private System.Windows.Forms.ComboBox rotor4Cb;
        private System.Windows.Forms.TextBox start4Tb;
        private System.Windows.Forms.TextBox ring4Tb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox rotor1Cb;
        private System.Windows.Forms.TextBox ring1Tb;
        private System.Windows.Forms.TextBox start1Tb;
        private System.Windows.Forms.ComboBox rotor2Cb;
        private System.Windows.Forms.TextBox ring2Tb;
        private System.Windows.Forms.TextBox start2Tb;
        private System.Windows.Forms.ComboBox rotor3Cb;
        private System.Windows.Forms.TextBox ring3Tb;
        private System.Windows.Forms.TextBox start3Tb;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox plugsTb;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox enigma4Tb;
        private System.Windows.Forms.TextBox enigma1Tb;
        private System.Windows.Forms.TextBox enigma2Tb;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox inputTb;
        private System.Windows.Forms.TextBox outputTb;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox enigma3Tb;
        private System.Windows.Forms.TextBox messageTb;
    }
}
