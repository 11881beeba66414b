namespace XNA_Engine_5_0_0
{
    partial class ConvoTranslate
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.DefaultGroup = new System.Windows.Forms.GroupBox();
            this.DefaultEntryText = new System.Windows.Forms.TextBox();
            this.DefaultParaphrase = new System.Windows.Forms.TextBox();
            this.DefaultSpokeText = new System.Windows.Forms.TextBox();
            this.NaturalGroup = new System.Windows.Forms.GroupBox();
            this.NaturalEntryText = new System.Windows.Forms.TextBox();
            this.NaturalParaphrase = new System.Windows.Forms.TextBox();
            this.NaturalSpokeText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SelectGroup = new System.Windows.Forms.GroupBox();
            this.ConvoSelectBox = new System.Windows.Forms.ComboBox();
            this.HubSelectBox = new System.Windows.Forms.ComboBox();
            this.SpokeSelectBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.IconButton = new System.Windows.Forms.Button();
            this.DefaultGroup.SuspendLayout();
            this.NaturalGroup.SuspendLayout();
            this.SelectGroup.SuspendLayout();
            this.SuspendLayout();
            // DefaultGroup
            this.DefaultGroup.Controls.Add(this.DefaultEntryText);
            this.DefaultGroup.Controls.Add(this.DefaultParaphrase);
            this.DefaultGroup.Controls.Add(this.DefaultSpokeText);
            this.DefaultGroup.Location = new System.Drawing.Point(90, 12);
            this.DefaultGroup.Name = "DefaultGroup";
            this.DefaultGroup.Size = new System.Drawing.Size(280, 230);
            this.DefaultGroup.TabIndex = 0;
            this.DefaultGroup.TabStop = false;
            this.DefaultGroup.Text = "Default Language";
            // DefaultEntryText
            this.DefaultEntryText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DefaultEntryText.Enabled = false;
            this.DefaultEntryText.Location = new System.Drawing.Point(6, 19);
            this.DefaultEntryText.Multiline = true;
            this.DefaultEntryText.Name = "DefaultEntryText";
            this.DefaultEntryText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DefaultEntryText.Size = new System.Drawing.Size(268, 80);
            this.DefaultEntryText.TabIndex = 0;
            // DefaultParaphrase
            this.DefaultParaphrase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DefaultParaphrase.Enabled = false;
            this.DefaultParaphrase.Location = new System.Drawing.Point(6, 105);
            this.DefaultParaphrase.Name = "DefaultParaphrase";
            this.DefaultParaphrase.Size = new System.Drawing.Size(268, 20);
            this.DefaultParaphrase.TabIndex = 1;
            // DefaultSpokeText
            this.DefaultSpokeText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DefaultSpokeText.Enabled = false;
            this.DefaultSpokeText.Location = new System.Drawing.Point(6, 131);
            this.DefaultSpokeText.Multiline = true;
            this.DefaultSpokeText.Name = "DefaultSpokeText";
            this.DefaultSpokeText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DefaultSpokeText.Size = new System.Drawing.Size(268, 90);
            this.DefaultSpokeText.TabIndex = 2;
            // NaturalGroup
            this.NaturalGroup.Controls.Add(this.NaturalEntryText);
            this.NaturalGroup.Controls.Add(this.NaturalParaphrase);
            this.NaturalGroup.Controls.Add(this.NaturalSpokeText);
            this.NaturalGroup.Location = new System.Drawing.Point(376, 12);
            this.NaturalGroup.Name = "NaturalGroup";
            this.NaturalGroup.Size = new System.Drawing.Size(280, 230);
            this.NaturalGroup.TabIndex = 1;
            this.NaturalGroup.TabStop = false;
            this.NaturalGroup.Text = "Natural Language";
            // NaturalEntryText
            this.NaturalEntryText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NaturalEntryText.Location = new System.Drawing.Point(6, 19);
            this.NaturalEntryText.Multiline = true;
            this.NaturalEntryText.Name = "NaturalEntryText";
            this.NaturalEntryText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NaturalEntryText.Size = new System.Drawing.Size(268, 80);
            this.NaturalEntryText.TabIndex = 0;
            this.NaturalEntryText.TextChanged += new System.EventHandler(this.NaturalEntryText_TextChanged);
            // NaturalParaphrase
            this.NaturalParaphrase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NaturalParaphrase.Location = new System.Drawing.Point(6, 105);
            this.NaturalParaphrase.Name = "NaturalParaphrase";
            this.NaturalParaphrase.Size = new System.Drawing.Size(268, 20);
            this.NaturalParaphrase.TabIndex = 1;
            this.NaturalParaphrase.TextChanged += new System.EventHandler(this.NaturalParaphrase_TextChanged);
            // NaturalSpokeText
            this.NaturalSpokeText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NaturalSpokeText.Location = new System.Drawing.Point(6, 131);
            this.NaturalSpokeText.Multiline = true;
            this.NaturalSpokeText.Name = "NaturalSpokeText";
            this.NaturalSpokeText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NaturalSpokeText.Size = new System.Drawing.Size(268, 90);
            this.NaturalSpokeText.TabIndex = 2;
            this.NaturalSpokeText.TextChanged += new System.EventHandler(this.NaturalSpokeText_TextChanged);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Entry Text";
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Paraphrase";
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Spoke Text";
            // SelectGroup
            this.SelectGroup.Controls.Add(this.ConvoSelectBox);
            this.SelectGroup.Controls.Add(this.HubSelectBox);
            this.SelectGroup.Controls.Add(this.SpokeSelectBox);
            this.SelectGroup.Controls.Add(this.label4);
            this.SelectGroup.Controls.Add(this.label5);
            this.SelectGroup.Controls.Add(this.label6);
            this.SelectGroup.Controls.Add(this.IconButton);
            this.SelectGroup.Location = new System.Drawing.Point(12, 248);
            this.SelectGroup.Name = "SelectGroup";
            this.SelectGroup.Size = new System.Drawing.Size(644, 80);
            this.SelectGroup.TabIndex = 5;
            this.SelectGroup.TabStop = false;
            this.SelectGroup.Text = "Object Select";
            // ConvoSelectBox
            this.ConvoSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConvoSelectBox.FormattingEnabled = true;
            this.ConvoSelectBox.Location = new System.Drawing.Point(6, 19);
            this.ConvoSelectBox.Name = "ConvoSelectBox";
            this.ConvoSelectBox.Size = new System.Drawing.Size(200, 21);
            this.ConvoSelectBox.TabIndex = 0;
            this.ConvoSelectBox.SelectedValueChanged += new System.EventHandler(this.ConvoSelectBox_SelectedValueChanged);
            // HubSelectBox
            this.HubSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HubSelectBox.FormattingEnabled = true;
            this.HubSelectBox.Location = new System.Drawing.Point(6, 46);
            this.HubSelectBox.Name = "HubSelectBox";
            this.HubSelectBox.Size = new System.Drawing.Size(200, 21);
            this.HubSelectBox.TabIndex = 1;
            this.HubSelectBox.SelectedValueChanged += new System.EventHandler(this.HubSelectBox_SelectedValueChanged);
            // SpokeSelectBox
            this.SpokeSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SpokeSelectBox.FormattingEnabled = true;
            this.SpokeSelectBox.Location = new System.Drawing.Point(300, 19);
            this.SpokeSelectBox.Name = "SpokeSelectBox";
            this.SpokeSelectBox.Size = new System.Drawing.Size(100, 21);
            this.SpokeSelectBox.TabIndex = 2;
            this.SpokeSelectBox.SelectedValueChanged += new System.EventHandler(this.SpokeSelectBox_SelectedValueChanged);
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(212, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Conversation";
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(212, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Hub";
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(406, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Spoke";
            // IconButton
            this.IconButton.Location = new System.Drawing.Point(300, 45);
            this.IconButton.Name = "IconButton";
            this.IconButton.Size = new System.Drawing.Size(100, 23);
            this.IconButton.TabIndex = 6;
            this.IconButton.Text = "Icon";
            this.IconButton.UseVisualStyleBackColor = true;
            this.IconButton.Click += new System.EventHandler(this.IconButton_Click);
            // ConvoTranslate
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 340);
            this.Controls.Add(this.SelectGroup);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NaturalGroup);
            this.Controls.Add(this.DefaultGroup);
            this.Name = "ConvoTranslate";
            this.Text = "Convo Translation";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConvoTranslate_FormClosed);
            this.Load += new System.EventHandler(this.ConvoTranslate_Load);
            this.DefaultGroup.ResumeLayout(false);
            this.DefaultGroup.PerformLayout();
            this.NaturalGroup.ResumeLayout(false);
            this.NaturalGroup.PerformLayout();
            this.SelectGroup.ResumeLayout(false);
            this.SelectGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox DefaultGroup;
        private System.Windows.Forms.TextBox DefaultEntryText;
        private System.Windows.Forms.TextBox DefaultParaphrase;
        private System.Windows.Forms.TextBox DefaultSpokeText;
        private System.Windows.Forms.GroupBox NaturalGroup;
        private System.Windows.Forms.TextBox NaturalEntryText;
        private System.Windows.Forms.TextBox NaturalParaphrase;
        private System.Windows.Forms.TextBox NaturalSpokeText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox SelectGroup;
        public System.Windows.Forms.ComboBox ConvoSelectBox;
        public System.Windows.Forms.ComboBox HubSelectBox;
        private System.Windows.Forms.ComboBox SpokeSelectBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button IconButton;
    }
}
