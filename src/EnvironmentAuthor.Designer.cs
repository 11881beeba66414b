namespace XNA_Engine_5_0_0
{
    partial class EnvironmentAuthor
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
            this.label7 = new System.Windows.Forms.Label();
            this.DelScene = new System.Windows.Forms.Button();
            this.AddScene = new System.Windows.Forms.Button();
            this.DelModel = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.AddModel = new System.Windows.Forms.Button();
            this.EnvironmentBox = new System.Windows.Forms.ComboBox();
            this.cModel = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.PosZ = new System.Windows.Forms.TextBox();
            this.PosY = new System.Windows.Forms.TextBox();
            this.PosX = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ScaleZ = new System.Windows.Forms.TextBox();
            this.ScaleX = new System.Windows.Forms.TextBox();
            this.ScaleY = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.RotZ = new System.Windows.Forms.TextBox();
            this.RotX = new System.Windows.Forms.TextBox();
            this.RotY = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.FogEnabled = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.ColorA_F = new System.Windows.Forms.TextBox();
            this.FogF = new System.Windows.Forms.TextBox();
            this.ColorB_F = new System.Windows.Forms.TextBox();
            this.FogN = new System.Windows.Forms.TextBox();
            this.ColorR_F = new System.Windows.Forms.TextBox();
            this.ColorG_F = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ModelAlpha = new System.Windows.Forms.TextBox();
            this.ModelViz = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.utilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.materialEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modelLibToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modelDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ColorA_D = new System.Windows.Forms.TextBox();
            this.ColorB_D = new System.Windows.Forms.TextBox();
            this.ColorR_D = new System.Windows.Forms.TextBox();
            this.ColorG_D = new System.Windows.Forms.TextBox();
            this.modelEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.DelScene);
            this.groupBox1.Controls.Add(this.AddScene);
            this.groupBox1.Controls.Add(this.DelModel);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.AddModel);
            this.groupBox1.Controls.Add(this.EnvironmentBox);
            this.groupBox1.Controls.Add(this.cModel);
            this.groupBox1.Location = new System.Drawing.Point(12, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(259, 120);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Model Select";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 13);
            this.label7.TabIndex = 88;
            this.label7.Text = "Current Model";
            // 
            // DelScene
            // 
            this.DelScene.Location = new System.Drawing.Point(230, 85);
            this.DelScene.Name = "DelScene";
            this.DelScene.Size = new System.Drawing.Size(22, 22);
            this.DelScene.TabIndex = 87;
            this.DelScene.Text = "-";
            this.DelScene.UseVisualStyleBackColor = true;
            this.DelScene.Click += new System.EventHandler(this.DelScene_Click);
            // 
            // AddScene
            // 
            this.AddScene.Location = new System.Drawing.Point(205, 85);
            this.AddScene.Name = "AddScene";
            this.AddScene.Size = new System.Drawing.Size(22, 22);
            this.AddScene.TabIndex = 86;
            this.AddScene.Text = "+";
            this.AddScene.UseVisualStyleBackColor = true;
            this.AddScene.Click += new System.EventHandler(this.AddScene_Click);
            // 
            // DelModel
            // 
            this.DelModel.Location = new System.Drawing.Point(230, 39);
            this.DelModel.Name = "DelModel";
            this.DelModel.Size = new System.Drawing.Size(22, 22);
            this.DelModel.TabIndex = 1;
            this.DelModel.Text = "-";
            this.DelModel.UseVisualStyleBackColor = true;
            this.DelModel.Click += new System.EventHandler(this.DelModel_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 13);
            this.label6.TabIndex = 85;
            this.label6.Text = "Current Scene";
            // 
            // AddModel
            // 
            this.AddModel.Location = new System.Drawing.Point(205, 39);
            this.AddModel.Name = "AddModel";
            this.AddModel.Size = new System.Drawing.Size(22, 22);
            this.AddModel.TabIndex = 0;
            this.AddModel.Text = "+";
            this.AddModel.UseVisualStyleBackColor = true;
            this.AddModel.Click += new System.EventHandler(this.AddModel_Click);
            // 
            // EnvironmentBox
            // 
            this.EnvironmentBox.FormattingEnabled = true;
            this.EnvironmentBox.Location = new System.Drawing.Point(9, 85);
            this.EnvironmentBox.Name = "EnvironmentBox";
            this.EnvironmentBox.Size = new System.Drawing.Size(190, 21);
            this.EnvironmentBox.TabIndex = 11;
            this.EnvironmentBox.SelectedValueChanged += new System.EventHandler(this.EnvironmentBox_SelectedValueChanged);
            // 
            // cModel
            // 
            this.cModel.FormattingEnabled = true;
            this.cModel.Location = new System.Drawing.Point(9, 39);
            this.cModel.Name = "cModel";
            this.cModel.Size = new System.Drawing.Size(190, 21);
            this.cModel.TabIndex = 10;
            this.cModel.SelectedValueChanged += new System.EventHandler(this.cModel_SelectedValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 13);
            this.label10.TabIndex = 84;
            this.label10.Text = "Vector Position";
            // 
            // PosZ
            // 
            this.PosZ.Location = new System.Drawing.Point(111, 36);
            this.PosZ.Name = "PosZ";
            this.PosZ.Size = new System.Drawing.Size(46, 20);
            this.PosZ.TabIndex = 83;
            this.PosZ.TextChanged += new System.EventHandler(this.Position_TextChanged);
            // 
            // PosY
            // 
            this.PosY.Location = new System.Drawing.Point(59, 36);
            this.PosY.Name = "PosY";
            this.PosY.Size = new System.Drawing.Size(46, 20);
            this.PosY.TabIndex = 82;
            this.PosY.TextChanged += new System.EventHandler(this.Position_TextChanged);
            // 
            // PosX
            // 
            this.PosX.Location = new System.Drawing.Point(7, 36);
            this.PosX.Name = "PosX";
            this.PosX.Size = new System.Drawing.Size(46, 20);
            this.PosX.TabIndex = 81;
            this.PosX.TextChanged += new System.EventHandler(this.Position_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.ScaleZ);
            this.groupBox2.Controls.Add(this.ScaleX);
            this.groupBox2.Controls.Add(this.ScaleY);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.RotZ);
            this.groupBox2.Controls.Add(this.RotX);
            this.groupBox2.Controls.Add(this.RotY);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.PosZ);
            this.groupBox2.Controls.Add(this.PosX);
            this.groupBox2.Controls.Add(this.PosY);
            this.groupBox2.Location = new System.Drawing.Point(12, 214);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(259, 144);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Vectors";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 92;
            this.label2.Text = "Vector Scale";
            // 
            // ScaleZ
            // 
            this.ScaleZ.Location = new System.Drawing.Point(111, 114);
            this.ScaleZ.Name = "ScaleZ";
            this.ScaleZ.Size = new System.Drawing.Size(46, 20);
            this.ScaleZ.TabIndex = 91;
            this.ScaleZ.TextChanged += new System.EventHandler(this.Scale_TextChanged);
            // 
            // ScaleX
            // 
            this.ScaleX.Location = new System.Drawing.Point(7, 114);
            this.ScaleX.Name = "ScaleX";
            this.ScaleX.Size = new System.Drawing.Size(46, 20);
            this.ScaleX.TabIndex = 89;
            this.ScaleX.TextChanged += new System.EventHandler(this.Scale_TextChanged);
            // 
            // ScaleY
            // 
            this.ScaleY.Location = new System.Drawing.Point(59, 114);
            this.ScaleY.Name = "ScaleY";
            this.ScaleY.Size = new System.Drawing.Size(46, 20);
            this.ScaleY.TabIndex = 90;
            this.ScaleY.TextChanged += new System.EventHandler(this.Scale_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 88;
            this.label1.Text = "Vector Rotation";
            // 
            // RotZ
            // 
            this.RotZ.Location = new System.Drawing.Point(111, 75);
            this.RotZ.Name = "RotZ";
            this.RotZ.Size = new System.Drawing.Size(46, 20);
            this.RotZ.TabIndex = 87;
            this.RotZ.TextChanged += new System.EventHandler(this.Rotation_TextChanged);
            // 
            // RotX
            // 
            this.RotX.Location = new System.Drawing.Point(7, 75);
            this.RotX.Name = "RotX";
            this.RotX.Size = new System.Drawing.Size(46, 20);
            this.RotX.TabIndex = 85;
            this.RotX.TextChanged += new System.EventHandler(this.Rotation_TextChanged);
            // 
            // RotY
            // 
            this.RotY.Location = new System.Drawing.Point(59, 75);
            this.RotY.Name = "RotY";
            this.RotY.Size = new System.Drawing.Size(46, 20);
            this.RotY.TabIndex = 86;
            this.RotY.TextChanged += new System.EventHandler(this.Rotation_TextChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.FogEnabled);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.ColorA_F);
            this.groupBox5.Controls.Add(this.FogF);
            this.groupBox5.Controls.Add(this.ColorB_F);
            this.groupBox5.Controls.Add(this.FogN);
            this.groupBox5.Controls.Add(this.ColorR_F);
            this.groupBox5.Controls.Add(this.ColorG_F);
            this.groupBox5.Location = new System.Drawing.Point(13, 364);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(259, 127);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Fog Options";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(113, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 94;
            this.label4.Text = "Far Plane";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(113, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 93;
            this.label3.Text = "Near Plane";
            // 
            // FogEnabled
            // 
            this.FogEnabled.AutoSize = true;
            this.FogEnabled.Location = new System.Drawing.Point(8, 100);
            this.FogEnabled.Name = "FogEnabled";
            this.FogEnabled.Size = new System.Drawing.Size(65, 17);
            this.FogEnabled.TabIndex = 5;
            this.FogEnabled.Text = "Enabled";
            this.FogEnabled.UseVisualStyleBackColor = true;
            this.FogEnabled.CheckedChanged += new System.EventHandler(this.FogEnabled_CheckedChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Enabled = false;
            this.label23.Location = new System.Drawing.Point(214, 74);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(37, 13);
            this.label23.TabIndex = 63;
            this.label23.Text = "RGBA";
            // 
            // ColorA_F
            // 
            this.ColorA_F.Location = new System.Drawing.Point(162, 71);
            this.ColorA_F.Name = "ColorA_F";
            this.ColorA_F.Size = new System.Drawing.Size(46, 20);
            this.ColorA_F.TabIndex = 62;
            this.ColorA_F.TextChanged += new System.EventHandler(this.ColorFog_TextChanged);
            // 
            // FogF
            // 
            this.FogF.Location = new System.Drawing.Point(7, 45);
            this.FogF.Name = "FogF";
            this.FogF.Size = new System.Drawing.Size(100, 20);
            this.FogF.TabIndex = 1;
            this.FogF.TextChanged += new System.EventHandler(this.FogF_TextChanged);
            // 
            // ColorB_F
            // 
            this.ColorB_F.Location = new System.Drawing.Point(110, 71);
            this.ColorB_F.Name = "ColorB_F";
            this.ColorB_F.Size = new System.Drawing.Size(46, 20);
            this.ColorB_F.TabIndex = 61;
            this.ColorB_F.TextChanged += new System.EventHandler(this.ColorFog_TextChanged);
            // 
            // FogN
            // 
            this.FogN.Location = new System.Drawing.Point(7, 19);
            this.FogN.Name = "FogN";
            this.FogN.Size = new System.Drawing.Size(100, 20);
            this.FogN.TabIndex = 0;
            this.FogN.TextChanged += new System.EventHandler(this.FogN_TextChanged);
            // 
            // ColorR_F
            // 
            this.ColorR_F.Location = new System.Drawing.Point(6, 71);
            this.ColorR_F.Name = "ColorR_F";
            this.ColorR_F.Size = new System.Drawing.Size(46, 20);
            this.ColorR_F.TabIndex = 59;
            this.ColorR_F.TextChanged += new System.EventHandler(this.ColorFog_TextChanged);
            // 
            // ColorG_F
            // 
            this.ColorG_F.Location = new System.Drawing.Point(58, 71);
            this.ColorG_F.Name = "ColorG_F";
            this.ColorG_F.Size = new System.Drawing.Size(46, 20);
            this.ColorG_F.TabIndex = 60;
            this.ColorG_F.TextChanged += new System.EventHandler(this.ColorFog_TextChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Controls.Add(this.ModelAlpha);
            this.groupBox6.Controls.Add(this.ModelViz);
            this.groupBox6.Location = new System.Drawing.Point(13, 497);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(258, 53);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Misc";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(171, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 95;
            this.label5.Text = "Alpha (0 to 1)";
            // 
            // ModelAlpha
            // 
            this.ModelAlpha.Location = new System.Drawing.Point(65, 18);
            this.ModelAlpha.Name = "ModelAlpha";
            this.ModelAlpha.Size = new System.Drawing.Size(100, 20);
            this.ModelAlpha.TabIndex = 94;
            this.ModelAlpha.TextChanged += new System.EventHandler(this.ModelAlpha_TextChanged);
            // 
            // ModelViz
            // 
            this.ModelViz.AutoSize = true;
            this.ModelViz.Location = new System.Drawing.Point(9, 21);
            this.ModelViz.Name = "ModelViz";
            this.ModelViz.Size = new System.Drawing.Size(56, 17);
            this.ModelViz.TabIndex = 6;
            this.ModelViz.Text = "Visible";
            this.ModelViz.UseVisualStyleBackColor = true;
            this.ModelViz.CheckedChanged += new System.EventHandler(this.ModelViz_CheckedChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.utilitiesToolStripMenuItem,
            this.modelDetailsToolStripMenuItem,
            this.modelEventsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(284, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // utilitiesToolStripMenuItem
            // 
            this.utilitiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.materialEditorToolStripMenuItem,
            this.modelLibToolStripMenuItem});
            this.utilitiesToolStripMenuItem.Name = "utilitiesToolStripMenuItem";
            this.utilitiesToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.utilitiesToolStripMenuItem.Text = "Utilities";
            // 
            // materialEditorToolStripMenuItem
            // 
            this.materialEditorToolStripMenuItem.Name = "materialEditorToolStripMenuItem";
            this.materialEditorToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.materialEditorToolStripMenuItem.Text = "Material Lib";
            this.materialEditorToolStripMenuItem.Click += new System.EventHandler(this.MaterialLib_Click);
            // 
            // modelLibToolStripMenuItem
            // 
            this.modelLibToolStripMenuItem.Name = "modelLibToolStripMenuItem";
            this.modelLibToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.modelLibToolStripMenuItem.Text = "Model Lib";
            this.modelLibToolStripMenuItem.Click += new System.EventHandler(this.ModelLib_Click);
            // 
            // modelDetailsToolStripMenuItem
            // 
            this.modelDetailsToolStripMenuItem.Name = "modelDetailsToolStripMenuItem";
            this.modelDetailsToolStripMenuItem.Size = new System.Drawing.Size(91, 20);
            this.modelDetailsToolStripMenuItem.Text = "Model Details";
            this.modelDetailsToolStripMenuItem.Click += new System.EventHandler(this.modelDetailsToolStripMenuItem_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.ColorA_D);
            this.groupBox3.Controls.Add(this.ColorB_D);
            this.groupBox3.Controls.Add(this.ColorR_D);
            this.groupBox3.Controls.Add(this.ColorG_D);
            this.groupBox3.Location = new System.Drawing.Point(12, 153);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(259, 55);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Diffuse Color";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(217, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 68;
            this.label8.Text = "RGBA";
            // 
            // ColorA_D
            // 
            this.ColorA_D.Location = new System.Drawing.Point(165, 21);
            this.ColorA_D.Name = "ColorA_D";
            this.ColorA_D.Size = new System.Drawing.Size(46, 20);
            this.ColorA_D.TabIndex = 67;
            this.ColorA_D.TextChanged += new System.EventHandler(this.DiffuseColor_TextChanged);
            // 
            // ColorB_D
            // 
            this.ColorB_D.Location = new System.Drawing.Point(113, 21);
            this.ColorB_D.Name = "ColorB_D";
            this.ColorB_D.Size = new System.Drawing.Size(46, 20);
            this.ColorB_D.TabIndex = 66;
            this.ColorB_D.TextChanged += new System.EventHandler(this.DiffuseColor_TextChanged);
            // 
            // ColorR_D
            // 
            this.ColorR_D.Location = new System.Drawing.Point(9, 21);
            this.ColorR_D.Name = "ColorR_D";
            this.ColorR_D.Size = new System.Drawing.Size(46, 20);
            this.ColorR_D.TabIndex = 64;
            this.ColorR_D.TextChanged += new System.EventHandler(this.DiffuseColor_TextChanged);
            // 
            // ColorG_D
            // 
            this.ColorG_D.Location = new System.Drawing.Point(61, 21);
            this.ColorG_D.Name = "ColorG_D";
            this.ColorG_D.Size = new System.Drawing.Size(46, 20);
            this.ColorG_D.TabIndex = 65;
            this.ColorG_D.TextChanged += new System.EventHandler(this.DiffuseColor_TextChanged);
            // 
            // modelEventsToolStripMenuItem
            // 
            this.modelEventsToolStripMenuItem.Name = "modelEventsToolStripMenuItem";
            this.modelEventsToolStripMenuItem.Size = new System.Drawing.Size(90, 20);
            this.modelEventsToolStripMenuItem.Text = "Model Events";
            this.modelEventsToolStripMenuItem.Click += new System.EventHandler(this.modelEventsToolStripMenuItem_Click);
            // 
            // EnvironmentAuthor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 562);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "EnvironmentAuthor";
            this.Text = "Environment";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EnvironmentAuthor_FormClosing);
            this.Load += new System.EventHandler(this.EnvironmentAuthor_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cModel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox PosZ;
        private System.Windows.Forms.TextBox PosY;
        private System.Windows.Forms.TextBox PosX;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox RotZ;
        private System.Windows.Forms.TextBox RotX;
        private System.Windows.Forms.TextBox RotY;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ScaleZ;
        private System.Windows.Forms.TextBox ScaleX;
        private System.Windows.Forms.TextBox ScaleY;
        private System.Windows.Forms.Button DelModel;
        private System.Windows.Forms.Button AddModel;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox FogF;
        private System.Windows.Forms.TextBox FogN;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox FogEnabled;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox ColorA_F;
        private System.Windows.Forms.TextBox ColorB_F;
        private System.Windows.Forms.TextBox ColorR_F;
        private System.Windows.Forms.TextBox ColorG_F;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox ModelAlpha;
        private System.Windows.Forms.CheckBox ModelViz;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem utilitiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem materialEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modelLibToolStripMenuItem;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox EnvironmentBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button DelScene;
        private System.Windows.Forms.Button AddScene;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox ColorA_D;
        private System.Windows.Forms.TextBox ColorB_D;
        private System.Windows.Forms.TextBox ColorR_D;
        private System.Windows.Forms.TextBox ColorG_D;
        private System.Windows.Forms.ToolStripMenuItem modelDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modelEventsToolStripMenuItem;
    }
}
