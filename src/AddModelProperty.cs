/*
 * Adds a named integer property to the environment manager's current model. Ok validates the name
 * and value, appends the property, then saves and reloads the environment data. If that fails, it
 * removes the property again and shows an error. On closing, the form clears the reference that
 * the environment author's model events author keeps to it, so that field reads null once the
 * dialog is gone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace XNA_Engine_5_0_0
{
    public class AddModelProperty : Form
    {
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox PropValue;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.TextBox PropName;

        private Game1 Game;
        private OverviewAuthor Author;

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

		private void InitializeComponent()
		{
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.PropValue = new System.Windows.Forms.TextBox();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.PropName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Property Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Default value";
            // 
            // PropValue
            // 
            this.PropValue.Location = new System.Drawing.Point(15, 70);
            this.PropValue.Name = "PropValue";
            this.PropValue.Size = new System.Drawing.Size(96, 20);
            this.PropValue.TabIndex = 17;
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(117, 68);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 16;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(198, 68);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 15;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // PropName
            // 
            this.PropName.Location = new System.Drawing.Point(15, 28);
            this.PropName.Name = "PropName";
            this.PropName.Size = new System.Drawing.Size(258, 20);
            this.PropName.TabIndex = 14;
            // 
            // AddModelProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 102);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PropValue);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.PropName);
            this.Name = "AddModelProperty";
            this.Text = "Add Model Property";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddModelProperty_FormClosing);
            this.Load += new System.EventHandler(this.AddModelProperty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stores the game and author so the handlers can reach the current model and the author
        /// chain.
        /// </summary>
        public AddModelProperty(Game1 Game, OverviewAuthor Author)
        {
            this.Game = Game;
            this.Author = Author;
            InitializeComponent();
        }

        private void AddModelProperty_Load(object sender, EventArgs e)
        {
            this.Show();
        }

        /// <summary>
        /// Each link in the chain is null-checked, so closing goes through even when the form was
        /// opened without an author.
        /// </summary>
        private void AddModelProperty_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Author != null && Author.EnviroAuthor != null && Author.EnviroAuthor.ModelEventsAuthor != null && Author.EnviroAuthor.ModelEventsAuthor.AddModelProperty != null)
            {
                Author.EnviroAuthor.ModelEventsAuthor.AddModelProperty = null;
            }
        }

        /// <summary>
        /// All checks run before any reply, so one message can list several problems. An empty name
        /// with value abc yields "Name not valid Value not valid" after the prefix.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            string propName = PropName.Text;
            string propValue = PropValue.Text;
            string errorMessage = string.Empty;

            // A null property list is replaced by an empty one first, so the name lookup and the
            // later Add always have a list.
            if (Game.EnviroManager.CurrentModel.ModelProperties == null)
            {
                Game.EnviroManager.CurrentModel.ModelProperties = new List<ModelProperty>();
            }

            List<string> ms_CurrentModelPropertyNames = new List<string>();

            if (Game.EnviroManager.CurrentModel.ModelProperties != null && Game.EnviroManager.CurrentModel.ModelProperties.Count > 0)
            {
                foreach (var c in Game.EnviroManager.CurrentModel.ModelProperties)
                {
                    ms_CurrentModelPropertyNames.Add(c.Name);
                }
            }

            if (propName == "")
            {
                errorMessage += "Name not valid ";
            }
            else if (ms_CurrentModelPropertyNames.Contains(PropName.Text))
            {
                errorMessage += "Name already taken ";
            }

            if (propValue == "")
            {
                errorMessage += "Value not valid ";
            }
            else
            {
                // The value must parse as Int32: 12 passes, while 12.5 or 99999999999 fail.
                try { Convert.ToInt32(PropValue.Text); }
                catch { errorMessage += "Value not valid "; }
            }

            if (errorMessage != string.Empty)
            {
                errorMessage = "Please fix the following errors and try again: " + errorMessage;
                MessageBox.Show(errorMessage, "Add Model Property Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ModelProperty prop = new ModelProperty();
            prop.Name = PropName.Text;
            prop.Value = Convert.ToInt32(PropValue.Text);

            Game.EnviroManager.CurrentModel.ModelProperties.Add(prop);

            // If either saving or reloading throws, the property is taken back out of the list, so
            // the model's list matches what it was before the click.
            try
            {
                Game.EnviroManager.SaveEnvironmentData();
                Game.EnviroManager.LoadEnvironmentData();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Property Save Error!");
                Game.EnviroManager.CurrentModel.ModelProperties.Remove(prop);
                MessageBox.Show("The property could not be saved.", "Add Model Property Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
     }
}
