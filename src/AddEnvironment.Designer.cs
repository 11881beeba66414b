namespace XNA_Engine_5_0_0
{
    partial class AddEnvironment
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
            this.label1 = new System.Windows.Forms.Label();
            this.EnviroName = new System.Windows.Forms.TextBox();
            this.EnviroID = new System.Windows.Forms.TextBox();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Scene Name";
            // 
            // EnviroName
            // 
            this.EnviroName.Location = new System.Drawing.Point(15, 28);
            this.EnviroName.Name = "EnviroName";
            this.EnviroName.Size = new System.Drawing.Size(258, 20);
            this.EnviroName.TabIndex = 1;
            // 
            // EnviroID
            // 
            this.EnviroID.Enabled = false;
            this.EnviroID.Location = new System.Drawing.Point(15, 56);
            this.EnviroID.Name = "EnviroID";
            this.EnviroID.Size = new System.Drawing.Size(96, 20);
            this.EnviroID.TabIndex = 2;
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(117, 54);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 3;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(198, 54);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 4;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // AddEnvironment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 89);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.EnviroName);
            this.Controls.Add(this.EnviroID);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Name = "AddEnvironment";
            this.Text = "Add Scene";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddEnvironment_FormClosed);
            this.Load += new System.EventHandler(this.AddEnvironment_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox EnviroName;
        private System.Windows.Forms.TextBox EnviroID;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
    }
}
