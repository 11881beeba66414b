namespace XNA_Engine_5_0_0
{
    partial class SubLogicCreate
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
            this.AddConvoCondition = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.ConvoSelectBox = new System.Windows.Forms.ComboBox();
            this.HubSelectBox = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.AddHubCondition = new System.Windows.Forms.Button();
            this.AddScreenCondition = new System.Windows.Forms.Button();
            this.ScreenSelectBox = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.AddConvoCondition);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.ConvoSelectBox);
            this.groupBox1.Controls.Add(this.HubSelectBox);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.AddHubCondition);
            this.groupBox1.Controls.Add(this.AddScreenCondition);
            this.groupBox1.Controls.Add(this.ScreenSelectBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 147);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Direct Actions";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 13);
            this.label10.TabIndex = 25;
            this.label10.Text = "Go to Screen";
            // 
            // AddConvoCondition
            // 
            this.AddConvoCondition.Enabled = false;
            this.AddConvoCondition.Location = new System.Drawing.Point(231, 73);
            this.AddConvoCondition.Name = "AddConvoCondition";
            this.AddConvoCondition.Size = new System.Drawing.Size(23, 23);
            this.AddConvoCondition.TabIndex = 30;
            this.AddConvoCondition.Text = "+";
            this.AddConvoCondition.UseVisualStyleBackColor = true;
            this.AddConvoCondition.Click += new System.EventHandler(this.AddConvoCondition_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 99);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Go to Hub";
            // 
            // ConvoSelectBox
            // 
            this.ConvoSelectBox.FormattingEnabled = true;
            this.ConvoSelectBox.Location = new System.Drawing.Point(11, 75);
            this.ConvoSelectBox.Name = "ConvoSelectBox";
            this.ConvoSelectBox.Size = new System.Drawing.Size(214, 21);
            this.ConvoSelectBox.TabIndex = 29;
            this.ConvoSelectBox.SelectedValueChanged += new System.EventHandler(this.ConvoSelectBox_SelectedValueChanged);
            // 
            // HubSelectBox
            // 
            this.HubSelectBox.FormattingEnabled = true;
            this.HubSelectBox.Location = new System.Drawing.Point(11, 115);
            this.HubSelectBox.Name = "HubSelectBox";
            this.HubSelectBox.Size = new System.Drawing.Size(214, 21);
            this.HubSelectBox.TabIndex = 21;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 59);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(98, 13);
            this.label11.TabIndex = 28;
            this.label11.Text = "Go to Conversation";
            // 
            // AddHubCondition
            // 
            this.AddHubCondition.Location = new System.Drawing.Point(231, 113);
            this.AddHubCondition.Name = "AddHubCondition";
            this.AddHubCondition.Size = new System.Drawing.Size(23, 23);
            this.AddHubCondition.TabIndex = 22;
            this.AddHubCondition.Text = "+";
            this.AddHubCondition.UseVisualStyleBackColor = true;
            this.AddHubCondition.Click += new System.EventHandler(this.AddHubCondition_Click);
            // 
            // AddScreenCondition
            // 
            this.AddScreenCondition.Location = new System.Drawing.Point(231, 32);
            this.AddScreenCondition.Name = "AddScreenCondition";
            this.AddScreenCondition.Size = new System.Drawing.Size(23, 23);
            this.AddScreenCondition.TabIndex = 27;
            this.AddScreenCondition.Text = "+";
            this.AddScreenCondition.UseVisualStyleBackColor = true;
            this.AddScreenCondition.Click += new System.EventHandler(this.AddScreenCondition_Click);
            // 
            // ScreenSelectBox
            // 
            this.ScreenSelectBox.FormattingEnabled = true;
            this.ScreenSelectBox.Location = new System.Drawing.Point(11, 34);
            this.ScreenSelectBox.Name = "ScreenSelectBox";
            this.ScreenSelectBox.Size = new System.Drawing.Size(214, 21);
            this.ScreenSelectBox.TabIndex = 26;
            // 
            // SubLogicCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 171);
            this.Controls.Add(this.groupBox1);
            this.Name = "SubLogicCreate";
            this.Text = "Sub Logic ";
            this.Load += new System.EventHandler(this.SubLogicCreate_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button AddConvoCondition;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox ConvoSelectBox;
        private System.Windows.Forms.ComboBox HubSelectBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button AddHubCondition;
        private System.Windows.Forms.Button AddScreenCondition;
        private System.Windows.Forms.ComboBox ScreenSelectBox;
    }
}
