namespace XNA_Engine_5_0_0
{
    partial class CharacterAuthor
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.PropertyValueBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.SurnameBox = new System.Windows.Forms.TextBox();
            this.PropertySelectBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.NameTitleBox = new System.Windows.Forms.ComboBox();
            this.RoleOrJobBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.EthnicBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.AgeBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.NameFirstBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.addNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.characterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeCurrentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.TypeBox = new System.Windows.Forms.ComboBox();
            this.ModelBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.BiogBox = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.SelectCharacterBox = new System.Windows.Forms.ComboBox();
            this.characterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.propertyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.PropertyValueBox);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.SurnameBox);
            this.groupBox1.Controls.Add(this.PropertySelectBox);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.NameTitleBox);
            this.groupBox1.Controls.Add(this.RoleOrJobBox);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.EthnicBox);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.AgeBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.NameFirstBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 86);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(216, 231);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Personal Details";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(150, 181);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(34, 13);
            this.label10.TabIndex = 13;
            this.label10.Text = "Value";
            // 
            // PropertyValueBox
            // 
            this.PropertyValueBox.Location = new System.Drawing.Point(149, 197);
            this.PropertyValueBox.Name = "PropertyValueBox";
            this.PropertyValueBox.Size = new System.Drawing.Size(47, 20);
            this.PropertyValueBox.TabIndex = 12;
            this.PropertyValueBox.TextChanged += new System.EventHandler(this.PropertyValueBox_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(57, 60);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Surname";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(57, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "First Name";
            // 
            // SurnameBox
            // 
            this.SurnameBox.Location = new System.Drawing.Point(60, 77);
            this.SurnameBox.Name = "SurnameBox";
            this.SurnameBox.Size = new System.Drawing.Size(136, 20);
            this.SurnameBox.TabIndex = 9;
            this.SurnameBox.TextChanged += new System.EventHandler(this.SurnameBox_TextChanged);
            // 
            // PropertySelectBox
            // 
            this.PropertySelectBox.FormattingEnabled = true;
            this.PropertySelectBox.Location = new System.Drawing.Point(10, 197);
            this.PropertySelectBox.Name = "PropertySelectBox";
            this.PropertySelectBox.Size = new System.Drawing.Size(132, 21);
            this.PropertySelectBox.TabIndex = 1;
            this.PropertySelectBox.SelectedValueChanged += new System.EventHandler(this.PropertySelectBox_SelectedValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 180);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Property";
            // 
            // NameTitleBox
            // 
            this.NameTitleBox.FormattingEnabled = true;
            this.NameTitleBox.Location = new System.Drawing.Point(10, 36);
            this.NameTitleBox.Name = "NameTitleBox";
            this.NameTitleBox.Size = new System.Drawing.Size(44, 21);
            this.NameTitleBox.TabIndex = 5;
            this.NameTitleBox.SelectedValueChanged += new System.EventHandler(this.NameTitleBox_SelectedValueChanged);
            // 
            // RoleOrJobBox
            // 
            this.RoleOrJobBox.Location = new System.Drawing.Point(10, 157);
            this.RoleOrJobBox.Name = "RoleOrJobBox";
            this.RoleOrJobBox.Size = new System.Drawing.Size(186, 20);
            this.RoleOrJobBox.TabIndex = 7;
            this.RoleOrJobBox.TextChanged += new System.EventHandler(this.RoleOrJobBox_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Role Or Job Title";
            // 
            // EthnicBox
            // 
            this.EthnicBox.Location = new System.Drawing.Point(10, 117);
            this.EthnicBox.Name = "EthnicBox";
            this.EthnicBox.Size = new System.Drawing.Size(186, 20);
            this.EthnicBox.TabIndex = 5;
            this.EthnicBox.TextChanged += new System.EventHandler(this.EthnicBox_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Ethnicity";
            // 
            // AgeBox
            // 
            this.AgeBox.Location = new System.Drawing.Point(10, 77);
            this.AgeBox.Name = "AgeBox";
            this.AgeBox.Size = new System.Drawing.Size(44, 20);
            this.AgeBox.TabIndex = 3;
            this.AgeBox.TextChanged += new System.EventHandler(this.AgeBox_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Age";
            // 
            // NameFirstBox
            // 
            this.NameFirstBox.Location = new System.Drawing.Point(60, 37);
            this.NameFirstBox.Name = "NameFirstBox";
            this.NameFirstBox.Size = new System.Drawing.Size(136, 20);
            this.NameFirstBox.TabIndex = 1;
            this.NameFirstBox.TextChanged += new System.EventHandler(this.NameFirstBox_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Title";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewToolStripMenuItem,
            this.removeCurrentToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(240, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // addNewToolStripMenuItem
            // 
            this.addNewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.characterToolStripMenuItem,
            this.propertyToolStripMenuItem});
            this.addNewToolStripMenuItem.Name = "addNewToolStripMenuItem";
            this.addNewToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.addNewToolStripMenuItem.Text = "Add New";
            // 
            // characterToolStripMenuItem
            // 
            this.characterToolStripMenuItem.Name = "characterToolStripMenuItem";
            this.characterToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.characterToolStripMenuItem.Text = "Character";
            this.characterToolStripMenuItem.Click += new System.EventHandler(this.characterToolStripMenuItem_Click);
            // 
            // propertyToolStripMenuItem
            // 
            this.propertyToolStripMenuItem.Name = "propertyToolStripMenuItem";
            this.propertyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.propertyToolStripMenuItem.Text = "Property";
            this.propertyToolStripMenuItem.Click += new System.EventHandler(this.propertyToolStripMenuItem_Click);
            // 
            // removeCurrentToolStripMenuItem
            // 
            this.removeCurrentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.characterToolStripMenuItem1,
            this.propertyToolStripMenuItem1});
            this.removeCurrentToolStripMenuItem.Name = "removeCurrentToolStripMenuItem";
            this.removeCurrentToolStripMenuItem.Size = new System.Drawing.Size(105, 20);
            this.removeCurrentToolStripMenuItem.Text = "Remove Current";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.TypeBox);
            this.groupBox2.Controls.Add(this.ModelBox);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(12, 436);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(216, 114);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Avatar Details";
            // 
            // TypeBox
            // 
            this.TypeBox.FormattingEnabled = true;
            this.TypeBox.Location = new System.Drawing.Point(10, 77);
            this.TypeBox.Name = "TypeBox";
            this.TypeBox.Size = new System.Drawing.Size(186, 21);
            this.TypeBox.TabIndex = 5;
            this.TypeBox.SelectedValueChanged += new System.EventHandler(this.TypeBox_SelectedValueChanged);
            // 
            // ModelBox
            // 
            this.ModelBox.FormattingEnabled = true;
            this.ModelBox.Location = new System.Drawing.Point(10, 36);
            this.ModelBox.Name = "ModelBox";
            this.ModelBox.Size = new System.Drawing.Size(186, 21);
            this.ModelBox.TabIndex = 4;
            this.ModelBox.SelectedValueChanged += new System.EventHandler(this.ModelBox_SelectedValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Type";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Model";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.BiogBox);
            this.groupBox3.Location = new System.Drawing.Point(12, 323);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(216, 107);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Biography";
            // 
            // BiogBox
            // 
            this.BiogBox.Location = new System.Drawing.Point(10, 19);
            this.BiogBox.Multiline = true;
            this.BiogBox.Name = "BiogBox";
            this.BiogBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BiogBox.Size = new System.Drawing.Size(186, 80);
            this.BiogBox.TabIndex = 8;
            this.BiogBox.TextChanged += new System.EventHandler(this.BiogBox_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.SelectCharacterBox);
            this.groupBox4.Location = new System.Drawing.Point(12, 27);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(216, 53);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Select Character";
            // 
            // SelectCharacterBox
            // 
            this.SelectCharacterBox.FormattingEnabled = true;
            this.SelectCharacterBox.Location = new System.Drawing.Point(10, 19);
            this.SelectCharacterBox.Name = "SelectCharacterBox";
            this.SelectCharacterBox.Size = new System.Drawing.Size(186, 21);
            this.SelectCharacterBox.TabIndex = 0;
            this.SelectCharacterBox.SelectedValueChanged += new System.EventHandler(this.SelectCharacterBox_SelectedValueChanged);
            // 
            // characterToolStripMenuItem1
            // 
            this.characterToolStripMenuItem1.Name = "characterToolStripMenuItem1";
            this.characterToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.characterToolStripMenuItem1.Text = "Character";
            this.characterToolStripMenuItem1.Click += new System.EventHandler(this.characterToolStripMenuItem1_Click);
            // 
            // propertyToolStripMenuItem1
            // 
            this.propertyToolStripMenuItem1.Name = "propertyToolStripMenuItem1";
            this.propertyToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.propertyToolStripMenuItem1.Text = "Property";
            this.propertyToolStripMenuItem1.Click += new System.EventHandler(this.propertyToolStripMenuItem1_Click);
            // 
            // CharacterAuthor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 562);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "CharacterAuthor";
            this.Text = "Characters";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CharacterAuthor_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CharacterAuthor_FormClosed);
            this.Load += new System.EventHandler(this.CharacterAuthor_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox SurnameBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox NameTitleBox;
        private System.Windows.Forms.TextBox RoleOrJobBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox EthnicBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox AgeBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox NameFirstBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeCurrentToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox TypeBox;
        private System.Windows.Forms.ComboBox ModelBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox BiogBox;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox PropertyValueBox;
        private System.Windows.Forms.ToolStripMenuItem characterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertyToolStripMenuItem;
        public System.Windows.Forms.ComboBox PropertySelectBox;
        public System.Windows.Forms.ComboBox SelectCharacterBox;
        private System.Windows.Forms.ToolStripMenuItem characterToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem propertyToolStripMenuItem1;
    }
}
