namespace XNA_Engine_5_0_0
{
    partial class ModelDetailsAuthor
    {
        private System.ComponentModel.IContainer components = null;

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CurrentModelLabel = new System.Windows.Forms.Label();
            this.CurrentSceneLabel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.UseableCheck = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.RoleBox = new System.Windows.Forms.ComboBox();
            this.MovableCheck = new System.Windows.Forms.CheckBox();
            this.MaterialBox = new System.Windows.Forms.TextBox();
            this.MaterialTitle = new System.Windows.Forms.Label();
            this.GroupBoxTitle = new System.Windows.Forms.Label();
            this.GroupingBox = new System.Windows.Forms.ComboBox();
            this.DepthBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.WidthBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.HeightBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.InventoryCheck = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SpokenDescriptionBox = new System.Windows.Forms.TextBox();
            this.ColourBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.HotLinkBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CurrentModelLabel);
            this.groupBox1.Controls.Add(this.CurrentSceneLabel);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(215, 63);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Model Identification Details";
            // 
            // CurrentModelLabel
            // 
            this.CurrentModelLabel.AutoSize = true;
            this.CurrentModelLabel.Location = new System.Drawing.Point(6, 38);
            this.CurrentModelLabel.Name = "CurrentModelLabel";
            this.CurrentModelLabel.Size = new System.Drawing.Size(35, 13);
            this.CurrentModelLabel.TabIndex = 1;
            this.CurrentModelLabel.Text = "label1";
            // 
            // CurrentSceneLabel
            // 
            this.CurrentSceneLabel.AutoSize = true;
            this.CurrentSceneLabel.Location = new System.Drawing.Point(6, 16);
            this.CurrentSceneLabel.Name = "CurrentSceneLabel";
            this.CurrentSceneLabel.Size = new System.Drawing.Size(35, 13);
            this.CurrentSceneLabel.TabIndex = 0;
            this.CurrentSceneLabel.Text = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.UseableCheck);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.RoleBox);
            this.groupBox2.Controls.Add(this.MovableCheck);
            this.groupBox2.Controls.Add(this.MaterialBox);
            this.groupBox2.Controls.Add(this.MaterialTitle);
            this.groupBox2.Controls.Add(this.GroupBoxTitle);
            this.groupBox2.Controls.Add(this.GroupingBox);
            this.groupBox2.Controls.Add(this.DepthBox);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.WidthBox);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.HeightBox);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.InventoryCheck);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.SpokenDescriptionBox);
            this.groupBox2.Controls.Add(this.ColourBox);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(13, 83);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(215, 317);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Model Description Details";
            // 
            // UseableCheck
            // 
            this.UseableCheck.AutoSize = true;
            this.UseableCheck.Location = new System.Drawing.Point(111, 188);
            this.UseableCheck.Name = "UseableCheck";
            this.UseableCheck.Size = new System.Drawing.Size(88, 17);
            this.UseableCheck.TabIndex = 19;
            this.UseableCheck.Text = "Useable Item";
            this.UseableCheck.UseVisualStyleBackColor = true;
            this.UseableCheck.CheckedChanged += new System.EventHandler(this.UseableCheck_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(112, 226);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Role";
            // 
            // RoleBox
            // 
            this.RoleBox.FormattingEnabled = true;
            this.RoleBox.Items.AddRange(new object[] {
            "Player",
            "NPC",
            "Item",
            "Scenery"});
            this.RoleBox.Location = new System.Drawing.Point(115, 243);
            this.RoleBox.Name = "RoleBox";
            this.RoleBox.Size = new System.Drawing.Size(94, 21);
            this.RoleBox.TabIndex = 17;
            this.RoleBox.SelectedValueChanged += new System.EventHandler(this.RoleBox_SelectedValueChanged);
            // 
            // MovableCheck
            // 
            this.MovableCheck.AutoSize = true;
            this.MovableCheck.Location = new System.Drawing.Point(111, 165);
            this.MovableCheck.Name = "MovableCheck";
            this.MovableCheck.Size = new System.Drawing.Size(90, 17);
            this.MovableCheck.TabIndex = 16;
            this.MovableCheck.Text = "Movable Item";
            this.MovableCheck.UseVisualStyleBackColor = true;
            this.MovableCheck.CheckedChanged += new System.EventHandler(this.MovableCheck_CheckedChanged);
            // 
            // MaterialBox
            // 
            this.MaterialBox.Location = new System.Drawing.Point(115, 38);
            this.MaterialBox.Name = "MaterialBox";
            this.MaterialBox.Size = new System.Drawing.Size(89, 20);
            this.MaterialBox.TabIndex = 15;
            this.MaterialBox.TextChanged += new System.EventHandler(this.MaterialBox_TextChanged);
            // 
            // MaterialTitle
            // 
            this.MaterialTitle.AutoSize = true;
            this.MaterialTitle.Location = new System.Drawing.Point(112, 21);
            this.MaterialTitle.Name = "MaterialTitle";
            this.MaterialTitle.Size = new System.Drawing.Size(44, 13);
            this.MaterialTitle.TabIndex = 14;
            this.MaterialTitle.Text = "Material";
            // 
            // GroupBoxTitle
            // 
            this.GroupBoxTitle.AutoSize = true;
            this.GroupBoxTitle.Location = new System.Drawing.Point(112, 265);
            this.GroupBoxTitle.Name = "GroupBoxTitle";
            this.GroupBoxTitle.Size = new System.Drawing.Size(50, 13);
            this.GroupBoxTitle.TabIndex = 13;
            this.GroupBoxTitle.Text = "Grouping";
            // 
            // GroupingBox
            // 
            this.GroupingBox.FormattingEnabled = true;
            this.GroupingBox.Location = new System.Drawing.Point(115, 282);
            this.GroupingBox.Name = "GroupingBox";
            this.GroupingBox.Size = new System.Drawing.Size(94, 21);
            this.GroupingBox.TabIndex = 12;
            this.GroupingBox.SelectedValueChanged += new System.EventHandler(this.GroupingBox_SelectedValueChanged);
            // 
            // DepthBox
            // 
            this.DepthBox.Location = new System.Drawing.Point(9, 283);
            this.DepthBox.Name = "DepthBox";
            this.DepthBox.Size = new System.Drawing.Size(97, 20);
            this.DepthBox.TabIndex = 11;
            this.DepthBox.TextChanged += new System.EventHandler(this.DepthBox_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 266);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Depth";
            // 
            // WidthBox
            // 
            this.WidthBox.Location = new System.Drawing.Point(9, 244);
            this.WidthBox.Name = "WidthBox";
            this.WidthBox.Size = new System.Drawing.Size(97, 20);
            this.WidthBox.TabIndex = 9;
            this.WidthBox.TextChanged += new System.EventHandler(this.WidthBox_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 228);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Width";
            // 
            // HeightBox
            // 
            this.HeightBox.Location = new System.Drawing.Point(9, 205);
            this.HeightBox.Name = "HeightBox";
            this.HeightBox.Size = new System.Drawing.Size(97, 20);
            this.HeightBox.TabIndex = 7;
            this.HeightBox.TextChanged += new System.EventHandler(this.HeightBox_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 189);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Height";
            // 
            // InventoryCheck
            // 
            this.InventoryCheck.AutoSize = true;
            this.InventoryCheck.Location = new System.Drawing.Point(9, 165);
            this.InventoryCheck.Name = "InventoryCheck";
            this.InventoryCheck.Size = new System.Drawing.Size(93, 17);
            this.InventoryCheck.TabIndex = 5;
            this.InventoryCheck.Text = "Inventory Item";
            this.InventoryCheck.UseVisualStyleBackColor = true;
            this.InventoryCheck.CheckedChanged += new System.EventHandler(this.InventoryCheck_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Spoken Description";
            // 
            // SpokenDescriptionBox
            // 
            this.SpokenDescriptionBox.Location = new System.Drawing.Point(9, 77);
            this.SpokenDescriptionBox.Multiline = true;
            this.SpokenDescriptionBox.Name = "SpokenDescriptionBox";
            this.SpokenDescriptionBox.Size = new System.Drawing.Size(195, 80);
            this.SpokenDescriptionBox.TabIndex = 3;
            this.SpokenDescriptionBox.TextChanged += new System.EventHandler(this.SpokenDescriptionBox_TextChanged);
            // 
            // ColourBox
            // 
            this.ColourBox.Location = new System.Drawing.Point(9, 38);
            this.ColourBox.Name = "ColourBox";
            this.ColourBox.Size = new System.Drawing.Size(97, 20);
            this.ColourBox.TabIndex = 2;
            this.ColourBox.TextChanged += new System.EventHandler(this.ColourBox_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Colour";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.HotLinkBox);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(13, 407);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(215, 67);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Errata";
            // 
            // HotLinkBox
            // 
            this.HotLinkBox.Location = new System.Drawing.Point(9, 35);
            this.HotLinkBox.Name = "HotLinkBox";
            this.HotLinkBox.Size = new System.Drawing.Size(200, 20);
            this.HotLinkBox.TabIndex = 9;
            this.HotLinkBox.TextChanged += new System.EventHandler(this.HotLinkBox_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Hyperlink";
            // 
            // ModelDetailsAuthor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 486);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ModelDetailsAuthor";
            this.Text = "Model Details";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ModelDetailsAuthor_FormClosed);
            this.Load += new System.EventHandler(this.ModelDetailsAuthor_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label CurrentSceneLabel;
        private System.Windows.Forms.Label CurrentModelLabel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox MaterialBox;
        private System.Windows.Forms.Label MaterialTitle;
        private System.Windows.Forms.Label GroupBoxTitle;
        private System.Windows.Forms.ComboBox GroupingBox;
        private System.Windows.Forms.TextBox DepthBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox WidthBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox HeightBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox InventoryCheck;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox SpokenDescriptionBox;
        private System.Windows.Forms.TextBox ColourBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox MovableCheck;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox RoleBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox HotLinkBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox UseableCheck;
    }
}
