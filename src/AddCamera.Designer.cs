namespace XNA_Engine_5_0_0
{
    partial class AddCamera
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
            this.CameraName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CameraTypeBox = new System.Windows.Forms.ComboBox();
            this.CameraId = new System.Windows.Forms.TextBox();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Camera Name";
            // 
            // CameraName
            // 
            this.CameraName.Location = new System.Drawing.Point(15, 28);
            this.CameraName.Name = "CameraName";
            this.CameraName.Size = new System.Drawing.Size(258, 20);
            this.CameraName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Camera Type";
            // 
            // CameraTypeBox
            // 
            this.CameraTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CameraTypeBox.FormattingEnabled = true;
            this.CameraTypeBox.Items.AddRange(new object[] {
            "Default",
            "Target",
            "Free",
            "Orbit",
            "Follow",
            "FirstPerson"});
            this.CameraTypeBox.Location = new System.Drawing.Point(15, 70);
            this.CameraTypeBox.Name = "CameraTypeBox";
            this.CameraTypeBox.Size = new System.Drawing.Size(258, 21);
            this.CameraTypeBox.TabIndex = 3;
            // 
            // CameraId
            // 
            this.CameraId.Location = new System.Drawing.Point(15, 99);
            this.CameraId.Name = "CameraId";
            this.CameraId.ReadOnly = true;
            this.CameraId.Size = new System.Drawing.Size(96, 20);
            this.CameraId.TabIndex = 4;
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(117, 97);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 6;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(198, 97);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 5;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // AddCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 131);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CameraName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CameraTypeBox);
            this.Controls.Add(this.CameraId);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Name = "AddCamera";
            this.Text = "Add Camera";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddCamera_FormClosed);
            this.Load += new System.EventHandler(this.AddCamera_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox CameraName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CameraTypeBox;
        private System.Windows.Forms.TextBox CameraId;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
    }
}
