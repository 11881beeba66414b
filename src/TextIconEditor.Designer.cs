namespace XNA_Engine_5_0_0
{
    partial class TextIconEditor
    {
        private System.Windows.Forms.TextBox PositionX;
        private System.Windows.Forms.TextBox PositionY;
        private System.Windows.Forms.Label PositionLabel;
        private System.Windows.Forms.TextBox ScaleX;
        private System.Windows.Forms.TextBox ScaleY;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PositionX    = new System.Windows.Forms.TextBox();
            this.PositionY    = new System.Windows.Forms.TextBox();
            this.PositionLabel = new System.Windows.Forms.Label();
            this.ScaleX       = new System.Windows.Forms.TextBox();
            this.ScaleY       = new System.Windows.Forms.TextBox();
            this.label1       = new System.Windows.Forms.Label();
            this.button1      = new System.Windows.Forms.Button();
            this.button2      = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PositionX
            // 
            this.PositionX.Location = new System.Drawing.Point(12, 12);
            this.PositionX.Name     = "PositionX";
            this.PositionX.Size     = new System.Drawing.Size(46, 20);
            this.PositionX.TabIndex = 68;
            this.PositionX.TextChanged += new System.EventHandler(this.IconPosition_TextChanged);
            // 
            // PositionY
            // 
            this.PositionY.Location = new System.Drawing.Point(66, 12);
            this.PositionY.Name     = "PositionY";
            this.PositionY.Size     = new System.Drawing.Size(46, 20);
            this.PositionY.TabIndex = 70;
            this.PositionY.TextChanged += new System.EventHandler(this.IconPosition_TextChanged);
            // 
            // PositionLabel
            // 
            this.PositionLabel.AutoSize = true;
            this.PositionLabel.Location = new System.Drawing.Point(118, 15);
            this.PositionLabel.Name     = "PositionLabel";
            this.PositionLabel.Size     = new System.Drawing.Size(44, 13);
            this.PositionLabel.TabIndex = 69;
            this.PositionLabel.Text     = "Position";
            // 
            // ScaleX
            // 
            this.ScaleX.Location = new System.Drawing.Point(12, 43);
            this.ScaleX.Name     = "ScaleX";
            this.ScaleX.Size     = new System.Drawing.Size(46, 20);
            this.ScaleX.TabIndex = 77;
            this.ScaleX.TextChanged += new System.EventHandler(this.IconScale_TextChanged);
            // 
            // ScaleY
            // 
            this.ScaleY.Location = new System.Drawing.Point(66, 43);
            this.ScaleY.Name     = "ScaleY";
            this.ScaleY.Size     = new System.Drawing.Size(46, 20);
            this.ScaleY.TabIndex = 79;
            this.ScaleY.TextChanged += new System.EventHandler(this.IconScale_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(118, 46);
            this.label1.Name     = "label1";
            this.label1.Size     = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 78;
            this.label1.Text     = "Scale";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(197, 12);
            this.button1.Name     = "button1";
            this.button1.Size     = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 80;
            this.button1.Text     = "Delete";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(197, 41);
            this.button2.Name     = "button2";
            this.button2.Size     = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 81;
            this.button2.Text     = "Close";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // TextIconEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 76);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ScaleX);
            this.Controls.Add(this.ScaleY);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PositionX);
            this.Controls.Add(this.PositionY);
            this.Controls.Add(this.PositionLabel);
            this.Name = "TextIconEditor";
            this.Text = "Icon Editor";
            this.Load += new System.EventHandler(this.TextIconEditor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
