namespace XNA_Engine_5_0_0
{
    partial class Main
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
            this.ScreenSelectionBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ItemSelectionBox = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ScenePropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.label4 = new System.Windows.Forms.Label();
            this.ItemPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.label5 = new System.Windows.Forms.Label();
            this.TextureA = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TextureC = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Screen";
            // 
            // ScreenSelectionBox
            // 
            this.ScreenSelectionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScreenSelectionBox.FormattingEnabled = true;
            this.ScreenSelectionBox.Location = new System.Drawing.Point(60, 12);
            this.ScreenSelectionBox.Name = "ScreenSelectionBox";
            this.ScreenSelectionBox.Size = new System.Drawing.Size(200, 21);
            this.ScreenSelectionBox.TabIndex = 1;
            this.ScreenSelectionBox.SelectedValueChanged += new System.EventHandler(this.ScreenSelectionBox_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Items";
            // 
            // ItemSelectionBox
            // 
            this.ItemSelectionBox.FormattingEnabled = true;
            this.ItemSelectionBox.Location = new System.Drawing.Point(12, 63);
            this.ItemSelectionBox.Name = "ItemSelectionBox";
            this.ItemSelectionBox.Size = new System.Drawing.Size(248, 199);
            this.ItemSelectionBox.TabIndex = 3;
            this.ItemSelectionBox.SelectedIndexChanged += new System.EventHandler(this.ItemSelectionBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 272);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Screen Properties";
            // 
            // ScenePropertyGrid
            // 
            this.ScenePropertyGrid.HelpVisible = false;
            this.ScenePropertyGrid.Location = new System.Drawing.Point(12, 290);
            this.ScenePropertyGrid.Name = "ScenePropertyGrid";
            this.ScenePropertyGrid.Size = new System.Drawing.Size(248, 150);
            this.ScenePropertyGrid.TabIndex = 5;
            this.ScenePropertyGrid.ToolbarVisible = false;
            this.ScenePropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.PropertyGrid_PropertyValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(275, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Item Properties";
            // 
            // ItemPropertyGrid
            // 
            this.ItemPropertyGrid.Location = new System.Drawing.Point(275, 33);
            this.ItemPropertyGrid.Name = "ItemPropertyGrid";
            this.ItemPropertyGrid.Size = new System.Drawing.Size(300, 350);
            this.ItemPropertyGrid.TabIndex = 7;
            this.ItemPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.PropertyGrid_PropertyValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(275, 395);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Texture A";
            // 
            // TextureA
            // 
            this.TextureA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TextureA.FormattingEnabled = true;
            this.TextureA.Location = new System.Drawing.Point(345, 392);
            this.TextureA.Name = "TextureA";
            this.TextureA.Size = new System.Drawing.Size(230, 21);
            this.TextureA.TabIndex = 9;
            this.TextureA.SelectionChangeCommitted += new System.EventHandler(this.TextureA_SelectionChangeCommitted);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(275, 422);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Texture C";
            // 
            // TextureC
            // 
            this.TextureC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TextureC.FormattingEnabled = true;
            this.TextureC.Location = new System.Drawing.Point(345, 419);
            this.TextureC.Name = "TextureC";
            this.TextureC.Size = new System.Drawing.Size(230, 21);
            this.TextureC.TabIndex = 11;
            this.TextureC.SelectionChangeCommitted += new System.EventHandler(this.TextureC_SelectionChangeCommitted);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 455);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ScreenSelectionBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ItemSelectionBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ScenePropertyGrid);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ItemPropertyGrid);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TextureA);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TextureC);
            this.Name = "Main";
            this.Text = "Display Builder";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new System.EventHandler(this.Main_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox ScreenSelectionBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox ItemSelectionBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PropertyGrid ScenePropertyGrid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PropertyGrid ItemPropertyGrid;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox TextureA;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox TextureC;
    }
}
