namespace XNA_Engine_5_0_0
{
    partial class ConvoBuilder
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
            this.ConvoSelectBox = new System.Windows.Forms.ComboBox();
            this.HubSelectBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.NewConvoButton = new System.Windows.Forms.Button();
            this.EntryGroup = new System.Windows.Forms.GroupBox();
            this.EntryText = new System.Windows.Forms.TextBox();
            this.TLGroup = new System.Windows.Forms.GroupBox();
            this.TLLogic = new System.Windows.Forms.ListBox();
            this.TLAddLogic = new System.Windows.Forms.Button();
            this.MLGroup = new System.Windows.Forms.GroupBox();
            this.MLLogic = new System.Windows.Forms.ListBox();
            this.MLAddLogic = new System.Windows.Forms.Button();
            this.BLGroup = new System.Windows.Forms.GroupBox();
            this.BLLogic = new System.Windows.Forms.ListBox();
            this.BLAddLogic = new System.Windows.Forms.Button();
            this.TRGroup = new System.Windows.Forms.GroupBox();
            this.TRLogic = new System.Windows.Forms.ListBox();
            this.TRAddLogic = new System.Windows.Forms.Button();
            this.MRGroup = new System.Windows.Forms.GroupBox();
            this.MRLogic = new System.Windows.Forms.ListBox();
            this.MRAddLogic = new System.Windows.Forms.Button();
            this.BRGroup = new System.Windows.Forms.GroupBox();
            this.BRLogic = new System.Windows.Forms.ListBox();
            this.BRAddLogic = new System.Windows.Forms.Button();
            this.EntryGroup.SuspendLayout();
            this.TLGroup.SuspendLayout();
            this.MLGroup.SuspendLayout();
            this.BLGroup.SuspendLayout();
            this.TRGroup.SuspendLayout();
            this.MRGroup.SuspendLayout();
            this.BRGroup.SuspendLayout();
            this.SuspendLayout();
            // ConvoSelectBox
            this.ConvoSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConvoSelectBox.FormattingEnabled = true;
            this.ConvoSelectBox.Location = new System.Drawing.Point(12, 12);
            this.ConvoSelectBox.Name = "ConvoSelectBox";
            this.ConvoSelectBox.Size = new System.Drawing.Size(200, 21);
            this.ConvoSelectBox.TabIndex = 0;
            this.ConvoSelectBox.SelectedValueChanged += new System.EventHandler(this.ConvoSelectBox_SelectedValueChanged);
            // HubSelectBox
            this.HubSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HubSelectBox.FormattingEnabled = true;
            this.HubSelectBox.Location = new System.Drawing.Point(12, 39);
            this.HubSelectBox.Name = "HubSelectBox";
            this.HubSelectBox.Size = new System.Drawing.Size(200, 21);
            this.HubSelectBox.TabIndex = 1;
            this.HubSelectBox.SelectedValueChanged += new System.EventHandler(this.HubSelectBox_SelectedValueChanged);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(218, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Conversation";
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(218, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Hub";
            // NewConvoButton
            this.NewConvoButton.Location = new System.Drawing.Point(428, 10);
            this.NewConvoButton.Name = "NewConvoButton";
            this.NewConvoButton.Size = new System.Drawing.Size(120, 23);
            this.NewConvoButton.TabIndex = 4;
            this.NewConvoButton.Text = "New Conversation";
            this.NewConvoButton.UseVisualStyleBackColor = true;
            this.NewConvoButton.Click += new System.EventHandler(this.NewConvoButton_Click);
            // EntryGroup
            this.EntryGroup.Controls.Add(this.EntryText);
            this.EntryGroup.Location = new System.Drawing.Point(12, 66);
            this.EntryGroup.Name = "EntryGroup";
            this.EntryGroup.Size = new System.Drawing.Size(536, 80);
            this.EntryGroup.TabIndex = 5;
            this.EntryGroup.TabStop = false;
            this.EntryGroup.Text = "Entry Text";
            // EntryText
            this.EntryText.Location = new System.Drawing.Point(6, 19);
            this.EntryText.Multiline = true;
            this.EntryText.Name = "EntryText";
            this.EntryText.ReadOnly = true;
            this.EntryText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.EntryText.Size = new System.Drawing.Size(524, 55);
            this.EntryText.TabIndex = 0;
            // TLGroup
            this.TLGroup.Controls.Add(this.TLLogic);
            this.TLGroup.Controls.Add(this.TLAddLogic);
            this.TLGroup.Location = new System.Drawing.Point(12, 152);
            this.TLGroup.Name = "TLGroup";
            this.TLGroup.Size = new System.Drawing.Size(264, 120);
            this.TLGroup.TabIndex = 6;
            this.TLGroup.TabStop = false;
            this.TLGroup.Text = "TL";
            // TLLogic
            this.TLLogic.FormattingEnabled = true;
            this.TLLogic.Location = new System.Drawing.Point(6, 19);
            this.TLLogic.Name = "TLLogic";
            this.TLLogic.Size = new System.Drawing.Size(252, 69);
            this.TLLogic.TabIndex = 0;
            // TLAddLogic
            this.TLAddLogic.Location = new System.Drawing.Point(6, 91);
            this.TLAddLogic.Name = "TLAddLogic";
            this.TLAddLogic.Size = new System.Drawing.Size(100, 23);
            this.TLAddLogic.TabIndex = 1;
            this.TLAddLogic.Text = "+ Logic";
            this.TLAddLogic.UseVisualStyleBackColor = true;
            this.TLAddLogic.Click += new System.EventHandler(this.TLAddLogic_Click);
            // MLGroup
            this.MLGroup.Controls.Add(this.MLLogic);
            this.MLGroup.Controls.Add(this.MLAddLogic);
            this.MLGroup.Location = new System.Drawing.Point(12, 278);
            this.MLGroup.Name = "MLGroup";
            this.MLGroup.Size = new System.Drawing.Size(264, 120);
            this.MLGroup.TabIndex = 7;
            this.MLGroup.TabStop = false;
            this.MLGroup.Text = "ML";
            // MLLogic
            this.MLLogic.FormattingEnabled = true;
            this.MLLogic.Location = new System.Drawing.Point(6, 19);
            this.MLLogic.Name = "MLLogic";
            this.MLLogic.Size = new System.Drawing.Size(252, 69);
            this.MLLogic.TabIndex = 0;
            // MLAddLogic
            this.MLAddLogic.Location = new System.Drawing.Point(6, 91);
            this.MLAddLogic.Name = "MLAddLogic";
            this.MLAddLogic.Size = new System.Drawing.Size(100, 23);
            this.MLAddLogic.TabIndex = 1;
            this.MLAddLogic.Text = "+ Logic";
            this.MLAddLogic.UseVisualStyleBackColor = true;
            this.MLAddLogic.Click += new System.EventHandler(this.MLAddLogic_Click);
            // BLGroup
            this.BLGroup.Controls.Add(this.BLLogic);
            this.BLGroup.Controls.Add(this.BLAddLogic);
            this.BLGroup.Location = new System.Drawing.Point(12, 404);
            this.BLGroup.Name = "BLGroup";
            this.BLGroup.Size = new System.Drawing.Size(264, 120);
            this.BLGroup.TabIndex = 8;
            this.BLGroup.TabStop = false;
            this.BLGroup.Text = "BL";
            // BLLogic
            this.BLLogic.FormattingEnabled = true;
            this.BLLogic.Location = new System.Drawing.Point(6, 19);
            this.BLLogic.Name = "BLLogic";
            this.BLLogic.Size = new System.Drawing.Size(252, 69);
            this.BLLogic.TabIndex = 0;
            // BLAddLogic
            this.BLAddLogic.Location = new System.Drawing.Point(6, 91);
            this.BLAddLogic.Name = "BLAddLogic";
            this.BLAddLogic.Size = new System.Drawing.Size(100, 23);
            this.BLAddLogic.TabIndex = 1;
            this.BLAddLogic.Text = "+ Logic";
            this.BLAddLogic.UseVisualStyleBackColor = true;
            this.BLAddLogic.Click += new System.EventHandler(this.BLAddLogic_Click);
            // TRGroup
            this.TRGroup.Controls.Add(this.TRLogic);
            this.TRGroup.Controls.Add(this.TRAddLogic);
            this.TRGroup.Location = new System.Drawing.Point(284, 152);
            this.TRGroup.Name = "TRGroup";
            this.TRGroup.Size = new System.Drawing.Size(264, 120);
            this.TRGroup.TabIndex = 9;
            this.TRGroup.TabStop = false;
            this.TRGroup.Text = "TR";
            // TRLogic
            this.TRLogic.FormattingEnabled = true;
            this.TRLogic.Location = new System.Drawing.Point(6, 19);
            this.TRLogic.Name = "TRLogic";
            this.TRLogic.Size = new System.Drawing.Size(252, 69);
            this.TRLogic.TabIndex = 0;
            // TRAddLogic
            this.TRAddLogic.Location = new System.Drawing.Point(6, 91);
            this.TRAddLogic.Name = "TRAddLogic";
            this.TRAddLogic.Size = new System.Drawing.Size(100, 23);
            this.TRAddLogic.TabIndex = 1;
            this.TRAddLogic.Text = "+ Logic";
            this.TRAddLogic.UseVisualStyleBackColor = true;
            this.TRAddLogic.Click += new System.EventHandler(this.TRAddLogic_Click);
            // MRGroup
            this.MRGroup.Controls.Add(this.MRLogic);
            this.MRGroup.Controls.Add(this.MRAddLogic);
            this.MRGroup.Location = new System.Drawing.Point(284, 278);
            this.MRGroup.Name = "MRGroup";
            this.MRGroup.Size = new System.Drawing.Size(264, 120);
            this.MRGroup.TabIndex = 10;
            this.MRGroup.TabStop = false;
            this.MRGroup.Text = "MR";
            // MRLogic
            this.MRLogic.FormattingEnabled = true;
            this.MRLogic.Location = new System.Drawing.Point(6, 19);
            this.MRLogic.Name = "MRLogic";
            this.MRLogic.Size = new System.Drawing.Size(252, 69);
            this.MRLogic.TabIndex = 0;
            // MRAddLogic
            this.MRAddLogic.Location = new System.Drawing.Point(6, 91);
            this.MRAddLogic.Name = "MRAddLogic";
            this.MRAddLogic.Size = new System.Drawing.Size(100, 23);
            this.MRAddLogic.TabIndex = 1;
            this.MRAddLogic.Text = "+ Logic";
            this.MRAddLogic.UseVisualStyleBackColor = true;
            this.MRAddLogic.Click += new System.EventHandler(this.MRAddLogic_Click);
            // BRGroup
            this.BRGroup.Controls.Add(this.BRLogic);
            this.BRGroup.Controls.Add(this.BRAddLogic);
            this.BRGroup.Location = new System.Drawing.Point(284, 404);
            this.BRGroup.Name = "BRGroup";
            this.BRGroup.Size = new System.Drawing.Size(264, 120);
            this.BRGroup.TabIndex = 11;
            this.BRGroup.TabStop = false;
            this.BRGroup.Text = "BR";
            // BRLogic
            this.BRLogic.FormattingEnabled = true;
            this.BRLogic.Location = new System.Drawing.Point(6, 19);
            this.BRLogic.Name = "BRLogic";
            this.BRLogic.Size = new System.Drawing.Size(252, 69);
            this.BRLogic.TabIndex = 0;
            // BRAddLogic
            this.BRAddLogic.Location = new System.Drawing.Point(6, 91);
            this.BRAddLogic.Name = "BRAddLogic";
            this.BRAddLogic.Size = new System.Drawing.Size(100, 23);
            this.BRAddLogic.TabIndex = 1;
            this.BRAddLogic.Text = "+ Logic";
            this.BRAddLogic.UseVisualStyleBackColor = true;
            this.BRAddLogic.Click += new System.EventHandler(this.BRAddLogic_Click);
            // ConvoBuilder
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 536);
            this.Controls.Add(this.BRGroup);
            this.Controls.Add(this.MRGroup);
            this.Controls.Add(this.TRGroup);
            this.Controls.Add(this.BLGroup);
            this.Controls.Add(this.MLGroup);
            this.Controls.Add(this.TLGroup);
            this.Controls.Add(this.EntryGroup);
            this.Controls.Add(this.NewConvoButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.HubSelectBox);
            this.Controls.Add(this.ConvoSelectBox);
            this.Name = "ConvoBuilder";
            this.Text = "Conversation Builder";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConvoBuilder_FormClosed);
            this.Load += new System.EventHandler(this.ConvoBuilder_Load);
            this.EntryGroup.ResumeLayout(false);
            this.EntryGroup.PerformLayout();
            this.TLGroup.ResumeLayout(false);
            this.MLGroup.ResumeLayout(false);
            this.BLGroup.ResumeLayout(false);
            this.TRGroup.ResumeLayout(false);
            this.MRGroup.ResumeLayout(false);
            this.BRGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.ComboBox ConvoSelectBox;
        public System.Windows.Forms.ComboBox HubSelectBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button NewConvoButton;
        private System.Windows.Forms.GroupBox EntryGroup;
        private System.Windows.Forms.TextBox EntryText;
        private System.Windows.Forms.GroupBox TLGroup;
        private System.Windows.Forms.ListBox TLLogic;
        private System.Windows.Forms.Button TLAddLogic;
        private System.Windows.Forms.GroupBox MLGroup;
        private System.Windows.Forms.ListBox MLLogic;
        private System.Windows.Forms.Button MLAddLogic;
        private System.Windows.Forms.GroupBox BLGroup;
        private System.Windows.Forms.ListBox BLLogic;
        private System.Windows.Forms.Button BLAddLogic;
        private System.Windows.Forms.GroupBox TRGroup;
        private System.Windows.Forms.ListBox TRLogic;
        private System.Windows.Forms.Button TRAddLogic;
        private System.Windows.Forms.GroupBox MRGroup;
        private System.Windows.Forms.ListBox MRLogic;
        private System.Windows.Forms.Button MRAddLogic;
        private System.Windows.Forms.GroupBox BRGroup;
        private System.Windows.Forms.ListBox BRLogic;
        private System.Windows.Forms.Button BRAddLogic;
    }
}
