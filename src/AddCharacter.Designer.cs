namespace XNA_Engine_5_0_0
{
    partial class AddCharacter
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.NameTitleBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.NameFirstBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SurnameBox = new System.Windows.Forms.TextBox();
            this.CharacterId = new System.Windows.Forms.TextBox();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Title";
            // 
            // NameTitleBox
            // 
            this.NameTitleBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NameTitleBox.FormattingEnabled = true;
            this.NameTitleBox.Items.AddRange(new object[] {
            "Mr",
            "Mrs",
            "Miss",
            "Dr",
            "Prof",
            "Sir"});
            this.NameTitleBox.Location = new System.Drawing.Point(15, 28);
            this.NameTitleBox.Name = "NameTitleBox";
            this.NameTitleBox.Size = new System.Drawing.Size(96, 21);
            this.NameTitleBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "First Name";
            // 
            // NameFirstBox
            // 
            this.NameFirstBox.Location = new System.Drawing.Point(15, 74);
            this.NameFirstBox.Name = "NameFirstBox";
            this.NameFirstBox.Size = new System.Drawing.Size(258, 20);
            this.NameFirstBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Surname";
            // 
            // SurnameBox
            // 
            this.SurnameBox.Location = new System.Drawing.Point(15, 119);
            this.SurnameBox.Name = "SurnameBox";
            this.SurnameBox.Size = new System.Drawing.Size(258, 20);
            this.SurnameBox.TabIndex = 5;
            // 
            // CharacterId
            // 
            this.CharacterId.Location = new System.Drawing.Point(15, 147);
            this.CharacterId.Name = "CharacterId";
            this.CharacterId.ReadOnly = true;
            this.CharacterId.Size = new System.Drawing.Size(96, 20);
            this.CharacterId.TabIndex = 6;
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(117, 145);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 8;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(198, 145);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 7;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // AddCharacter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 179);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NameTitleBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.NameFirstBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.SurnameBox);
            this.Controls.Add(this.CharacterId);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Name = "AddCharacter";
            this.Text = "Add Character";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddCharacter_FormClosed);
            this.Load += new System.EventHandler(this.AddCharacter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox NameTitleBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox NameFirstBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox SurnameBox;
        private System.Windows.Forms.TextBox CharacterId;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
    }
}
