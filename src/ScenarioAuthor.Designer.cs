namespace XNA_Engine_5_0_0
{
    partial class ScenarioAuthor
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
            this.StartPitch = new System.Windows.Forms.TextBox();
            this.StartYaw = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.StartPositionX = new System.Windows.Forms.TextBox();
            this.StartPositionY = new System.Windows.Forms.TextBox();
            this.StartPositionZ = new System.Windows.Forms.TextBox();
            this.TaskList = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // StartPitch
            // 
            this.StartPitch.Location = new System.Drawing.Point(13, 13);
            this.StartPitch.Name = "StartPitch";
            this.StartPitch.Size = new System.Drawing.Size(100, 20);
            this.StartPitch.TabIndex = 0;
            this.StartPitch.TextChanged += new System.EventHandler(this.StartPitch_TextChanged);
            // 
            // StartYaw
            // 
            this.StartYaw.Location = new System.Drawing.Point(13, 39);
            this.StartYaw.Name = "StartYaw";
            this.StartYaw.Size = new System.Drawing.Size(100, 20);
            this.StartYaw.TabIndex = 1;
            this.StartYaw.TextChanged += new System.EventHandler(this.StartYaw_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(119, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Start Pitch";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(119, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Start Yaw";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(149, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Start Position";
            // 
            // StartPositionX
            // 
            this.StartPositionX.Location = new System.Drawing.Point(13, 65);
            this.StartPositionX.Name = "StartPositionX";
            this.StartPositionX.Size = new System.Drawing.Size(38, 20);
            this.StartPositionX.TabIndex = 4;
            this.StartPositionX.TextChanged += new System.EventHandler(this.StartPosition_TextChanged);
            // 
            // StartPositionY
            // 
            this.StartPositionY.Location = new System.Drawing.Point(57, 65);
            this.StartPositionY.Name = "StartPositionY";
            this.StartPositionY.Size = new System.Drawing.Size(38, 20);
            this.StartPositionY.TabIndex = 6;
            this.StartPositionY.TextChanged += new System.EventHandler(this.StartPosition_TextChanged);
            // 
            // StartPositionZ
            // 
            this.StartPositionZ.Location = new System.Drawing.Point(101, 65);
            this.StartPositionZ.Name = "StartPositionZ";
            this.StartPositionZ.Size = new System.Drawing.Size(38, 20);
            this.StartPositionZ.TabIndex = 7;
            this.StartPositionZ.TextChanged += new System.EventHandler(this.StartPosition_TextChanged);
            // 
            // TaskList
            // 
            this.TaskList.FormattingEnabled = true;
            this.TaskList.Location = new System.Drawing.Point(13, 92);
            this.TaskList.Name = "TaskList";
            this.TaskList.ScrollAlwaysVisible = true;
            this.TaskList.Size = new System.Drawing.Size(126, 95);
            this.TaskList.TabIndex = 8;
            // 
            // ScenarioAuthor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.TaskList);
            this.Controls.Add(this.StartPositionZ);
            this.Controls.Add(this.StartPositionY);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.StartPositionX);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.StartYaw);
            this.Controls.Add(this.StartPitch);
            this.Name = "ScenarioAuthor";
            this.Text = "ScenarioAuthor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScenarioAuthor_FormClosing);
            this.Load += new System.EventHandler(this.ScenarioAuthor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox StartPitch;
        private System.Windows.Forms.TextBox StartYaw;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox StartPositionX;
        private System.Windows.Forms.TextBox StartPositionY;
        private System.Windows.Forms.TextBox StartPositionZ;
        private System.Windows.Forms.ListBox TaskList;
    }
}
