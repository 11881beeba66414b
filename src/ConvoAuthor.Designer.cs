namespace XNA_Engine_5_0_0
{
    partial class ConvoAuthor
    {
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox ConversationActorList;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.ComboBox SelectActorsBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddConvoButton;
        private System.Windows.Forms.ToolStripMenuItem removeCurrentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RemoveConvoButton;
        private System.Windows.Forms.ToolStripMenuItem AddCharacterButton;
        private System.Windows.Forms.ToolStripMenuItem RemoveCharacterButton;
        public System.Windows.Forms.TextBox EditName;
        public System.Windows.Forms.ComboBox SelectConvoBox;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox EntryHubSelectBox;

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
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.EditName = new System.Windows.Forms.TextBox();
            this.ConversationActorList = new System.Windows.Forms.ListBox();
            this.label20 = new System.Windows.Forms.Label();
            this.SelectActorsBox = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.SelectConvoBox = new System.Windows.Forms.ComboBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.addNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddConvoButton = new System.Windows.Forms.ToolStripMenuItem();
            this.AddCharacterButton = new System.Windows.Forms.ToolStripMenuItem();
            this.removeCurrentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveConvoButton = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveCharacterButton = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.EntryHubSelectBox = new System.Windows.Forms.ComboBox();
            this.groupBox9.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label2);
            this.groupBox9.Controls.Add(this.EntryHubSelectBox);
            this.groupBox9.Controls.Add(this.label1);
            this.groupBox9.Controls.Add(this.EditName);
            this.groupBox9.Controls.Add(this.ConversationActorList);
            this.groupBox9.Controls.Add(this.label20);
            this.groupBox9.Controls.Add(this.SelectActorsBox);
            this.groupBox9.Controls.Add(this.label19);
            this.groupBox9.Controls.Add(this.SelectConvoBox);
            this.groupBox9.Location = new System.Drawing.Point(12, 27);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(260, 286);
            this.groupBox9.TabIndex = 15;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Conversation Options";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Edit Name";
            // 
            // EditName
            // 
            this.EditName.Location = new System.Drawing.Point(12, 83);
            this.EditName.Name = "EditName";
            this.EditName.Size = new System.Drawing.Size(199, 20);
            this.EditName.TabIndex = 5;
            this.EditName.TextChanged += new System.EventHandler(this.EditName_TextChanged);
            // 
            // ConversationActorList
            // 
            this.ConversationActorList.FormattingEnabled = true;
            this.ConversationActorList.Location = new System.Drawing.Point(12, 155);
            this.ConversationActorList.Name = "ConversationActorList";
            this.ConversationActorList.Size = new System.Drawing.Size(199, 69);
            this.ConversationActorList.TabIndex = 4;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(13, 110);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 13);
            this.label20.TabIndex = 3;
            this.label20.Text = "Select Actors";
            // 
            // SelectActorsBox
            // 
            this.SelectActorsBox.FormattingEnabled = true;
            this.SelectActorsBox.Location = new System.Drawing.Point(12, 127);
            this.SelectActorsBox.Name = "SelectActorsBox";
            this.SelectActorsBox.Size = new System.Drawing.Size(199, 21);
            this.SelectActorsBox.TabIndex = 2;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(13, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(102, 13);
            this.label19.TabIndex = 1;
            this.label19.Text = "Select Conversation";
            // 
            // SelectConvoBox
            // 
            this.SelectConvoBox.FormattingEnabled = true;
            this.SelectConvoBox.Location = new System.Drawing.Point(12, 37);
            this.SelectConvoBox.Name = "SelectConvoBox";
            this.SelectConvoBox.Size = new System.Drawing.Size(199, 21);
            this.SelectConvoBox.TabIndex = 0;
            this.SelectConvoBox.SelectedValueChanged += new System.EventHandler(this.SelectConvoBox_SelectedValueChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewToolStripMenuItem,
            this.removeCurrentToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(284, 24);
            this.menuStrip1.TabIndex = 16;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // addNewToolStripMenuItem
            // 
            this.addNewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddConvoButton,
            this.AddCharacterButton});
            this.addNewToolStripMenuItem.Name = "addNewToolStripMenuItem";
            this.addNewToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.addNewToolStripMenuItem.Text = "Add New";
            // 
            // AddConvoButton
            // 
            this.AddConvoButton.Name = "AddConvoButton";
            this.AddConvoButton.Size = new System.Drawing.Size(144, 22);
            this.AddConvoButton.Text = "Conversation";
            this.AddConvoButton.Click += new System.EventHandler(this.AddConvoButton_Click);
            // 
            // AddCharacterButton
            // 
            this.AddCharacterButton.Name = "AddCharacterButton";
            this.AddCharacterButton.Size = new System.Drawing.Size(144, 22);
            this.AddCharacterButton.Text = "Character";
            this.AddCharacterButton.Click += new System.EventHandler(this.AddCharacterButton_Click);
            // 
            // removeCurrentToolStripMenuItem
            // 
            this.removeCurrentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RemoveConvoButton,
            this.RemoveCharacterButton});
            this.removeCurrentToolStripMenuItem.Name = "removeCurrentToolStripMenuItem";
            this.removeCurrentToolStripMenuItem.Size = new System.Drawing.Size(105, 20);
            this.removeCurrentToolStripMenuItem.Text = "Remove Current";
            // 
            // RemoveConvoButton
            // 
            this.RemoveConvoButton.Name = "RemoveConvoButton";
            this.RemoveConvoButton.Size = new System.Drawing.Size(144, 22);
            this.RemoveConvoButton.Text = "Conversation";
            this.RemoveConvoButton.Click += new System.EventHandler(this.RemoveConvoButton_Click);
            // 
            // RemoveCharacterButton
            // 
            this.RemoveCharacterButton.Name = "RemoveCharacterButton";
            this.RemoveCharacterButton.Size = new System.Drawing.Size(144, 22);
            this.RemoveCharacterButton.Text = "Character";
            this.RemoveCharacterButton.Click += new System.EventHandler(this.RemoveCharacterButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 227);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Select Entry Hub";
            // 
            // EntryHubSelectBox
            // 
            this.EntryHubSelectBox.FormattingEnabled = true;
            this.EntryHubSelectBox.Location = new System.Drawing.Point(12, 244);
            this.EntryHubSelectBox.Name = "EntryHubSelectBox";
            this.EntryHubSelectBox.Size = new System.Drawing.Size(199, 21);
            this.EntryHubSelectBox.TabIndex = 7;
            this.EntryHubSelectBox.SelectedValueChanged += new System.EventHandler(this.EntryHubSelectBox_SelectedValueChanged);
            // 
            // ConvoAuthor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 411);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ConvoAuthor";
            this.Text = "Conversation Editor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConvoAuthor_FormClosed);
            this.Load += new System.EventHandler(this.ConvoAuthor_Load);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
