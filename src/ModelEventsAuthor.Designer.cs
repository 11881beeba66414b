namespace XNA_Engine_5_0_0
{
    partial class ModelEventsAuthor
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
            this.CurrentModelLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.EventLogicBox = new System.Windows.Forms.ListBox();
            this.LogicText = new System.Windows.Forms.TextBox();
            this.AddLogic = new System.Windows.Forms.Button();
            this.RemoveLogic = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.PropertyBox = new System.Windows.Forms.ListBox();
            this.AddProperty = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // CurrentModelLabel
            // 
            this.CurrentModelLabel.AutoSize = true;
            this.CurrentModelLabel.Location = new System.Drawing.Point(12, 9);
            this.CurrentModelLabel.Name = "CurrentModelLabel";
            this.CurrentModelLabel.Size = new System.Drawing.Size(76, 13);
            this.CurrentModelLabel.TabIndex = 0;
            this.CurrentModelLabel.Text = "Current Model:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.EventLogicBox);
            this.groupBox1.Controls.Add(this.LogicText);
            this.groupBox1.Controls.Add(this.AddLogic);
            this.groupBox1.Controls.Add(this.RemoveLogic);
            this.groupBox1.Location = new System.Drawing.Point(12, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 210);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Event Logic";
            // 
            // EventLogicBox
            // 
            this.EventLogicBox.FormattingEnabled = true;
            this.EventLogicBox.HorizontalScrollbar = true;
            this.EventLogicBox.Location = new System.Drawing.Point(6, 19);
            this.EventLogicBox.Name = "EventLogicBox";
            this.EventLogicBox.Size = new System.Drawing.Size(448, 134);
            this.EventLogicBox.TabIndex = 0;
            // 
            // LogicText
            // 
            this.LogicText.Location = new System.Drawing.Point(6, 176);
            this.LogicText.Name = "LogicText";
            this.LogicText.Size = new System.Drawing.Size(286, 20);
            this.LogicText.TabIndex = 1;
            // 
            // AddLogic
            // 
            this.AddLogic.Location = new System.Drawing.Point(298, 174);
            this.AddLogic.Name = "AddLogic";
            this.AddLogic.Size = new System.Drawing.Size(75, 23);
            this.AddLogic.TabIndex = 2;
            this.AddLogic.Text = "Add";
            this.AddLogic.UseVisualStyleBackColor = true;
            this.AddLogic.Click += new System.EventHandler(this.AddLogic_Click);
            // 
            // RemoveLogic
            // 
            this.RemoveLogic.Location = new System.Drawing.Point(379, 174);
            this.RemoveLogic.Name = "RemoveLogic";
            this.RemoveLogic.Size = new System.Drawing.Size(75, 23);
            this.RemoveLogic.TabIndex = 3;
            this.RemoveLogic.Text = "Remove";
            this.RemoveLogic.UseVisualStyleBackColor = true;
            this.RemoveLogic.Click += new System.EventHandler(this.RemoveLogic_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.PropertyBox);
            this.groupBox2.Controls.Add(this.AddProperty);
            this.groupBox2.Location = new System.Drawing.Point(12, 246);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(460, 150);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Model Properties";
            // 
            // PropertyBox
            // 
            this.PropertyBox.FormattingEnabled = true;
            this.PropertyBox.Location = new System.Drawing.Point(6, 19);
            this.PropertyBox.Name = "PropertyBox";
            this.PropertyBox.Size = new System.Drawing.Size(448, 95);
            this.PropertyBox.TabIndex = 0;
            // 
            // AddProperty
            // 
            this.AddProperty.Location = new System.Drawing.Point(354, 120);
            this.AddProperty.Name = "AddProperty";
            this.AddProperty.Size = new System.Drawing.Size(100, 23);
            this.AddProperty.TabIndex = 1;
            this.AddProperty.Text = "Add Property";
            this.AddProperty.UseVisualStyleBackColor = true;
            this.AddProperty.Click += new System.EventHandler(this.AddProperty_Click);
            // 
            // ModelEventsAuthor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 408);
            this.Controls.Add(this.CurrentModelLabel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "ModelEventsAuthor";
            this.Text = "Model Events";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ModelEventsAuthor_FormClosed);
            this.Load += new System.EventHandler(this.ModelEventsAuthor_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label CurrentModelLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox EventLogicBox;
        private System.Windows.Forms.TextBox LogicText;
        private System.Windows.Forms.Button AddLogic;
        private System.Windows.Forms.Button RemoveLogic;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox PropertyBox;
        private System.Windows.Forms.Button AddProperty;
    }
}
