/*
 * Shows a small window where the user types a conversation name, then asks the parent builder to
 * create a conversation with that name. Before creating, it searches every entry of the game's
 * conversation data dictionary for a conversation with the same name. If one exists, the user is
 * asked whether to overwrite. On yes, each match is removed, the owning data is saved to its
 * per-key XML path, and conversations are reloaded before creation. After a successful create, the
 * form closes and clears the parent's reference to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;

namespace XNA_Engine_5_0_0
{
    public class ConvoCreate : Form
    {
        public Game1 Game;
        public ConvoBuilder parent;
        /// <summary>
        /// Set from the text box on each Create click, before the existence check, so it holds the
        /// last name submitted.
        /// </summary>
        public String ConvoName;
        public string HubName;
        public Boolean PopulatingDefaults;

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button CreateConvo;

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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.CreateConvo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(13, 13);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(178, 20);
            this.textBox1.TabIndex = 0;
            // 
            // CreateConvo
            // 
            this.CreateConvo.Location = new System.Drawing.Point(197, 10);
            this.CreateConvo.Name = "CreateConvo";
            this.CreateConvo.Size = new System.Drawing.Size(75, 23);
            this.CreateConvo.TabIndex = 1;
            this.CreateConvo.Text = "Create";
            this.CreateConvo.UseVisualStyleBackColor = true;
            this.CreateConvo.Click += new System.EventHandler(this.CreateConvo_Click);
            // 
            // ConvoCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 47);
            this.Controls.Add(this.CreateConvo);
            this.Controls.Add(this.textBox1);
            this.Name = "ConvoCreate";
            this.Text = "Create New Conversation";
            this.Load += new System.EventHandler(this.ConvoEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The game and parent are stored before the controls are built, because the click handler
        /// reads both.
        /// </summary>
        public ConvoCreate(Game1 Game, ConvoBuilder parent)
        {
            this.Game = Game;
            this.parent = parent;
            InitializeComponent();
        }

        private void ConvoEdit_Load(object sender, EventArgs e)
        {

        }

        private void CreateConvo_Click(object sender, EventArgs e)
        {
            ConvoName = textBox1.Text;
            if (!ExistanceCheck(ConvoName))
            {
                parent.CreateNewConversation(ConvoName);
                this.Close();
                // The parent's reference is cleared after Close so the parent no longer holds this
                // closed form.
                parent.ConvoCreate = null;
            }
            else
            {
                // Answering No leaves the form open and unchanged, so the user can type a
                // different name.
                var result = MessageBox.Show("Conversation Name already exists", "Overwite?", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    Debug.WriteLine("Remove existing!");
                    try
                    {
                        foreach (var convoData in Game.ConvoManager.ConvoDataDictionary)
                        {
                            // Walks backwards so RemoveAt does not shift an unvisited element into
                            // the current index and skip it.
                            for (int i = convoData.Value.Conversations.Count() - 1; i >= 0; i--)
                            {
                                if (convoData.Value.Conversations[i].ConvoName == ConvoName)
                                {
                                    convoData.Value.Conversations.RemoveAt(i);
                                    // For a dictionary key K this builds
                                    // "Xml\K\<ScenarioLocation>\CovoData.xml", so each key's data
                                    // is saved to its own folder.
                                    String convoLoc = "Xml\\" + convoData.Key + "\\" + Game.ScenarioLocation + "\\CovoData.xml";
                                    DataManager.SavePathStorage(convoData.Value, convoLoc);
                                    Game.ConvoManager.LoadConversations(); // saving the loaded language here would write the removed conversation back
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Returning here skips creation and leaves the form open, but any removals
                        // and saves already made stay in effect.
                        MessageBox.Show("The existing conversation could not be removed: " + ex.Message, "Overwrite Error");
                        return;
                    }
                    parent.CreateNewConversation(ConvoName);
                    this.Close();
                    parent.ConvoCreate = null;
                }
            }
        }

        /// <summary>
        /// Returns true at the first conversation whose name equals the given one. The comparison
        /// uses string ==, so it is exact and case-sensitive. An empty dictionary or empty lists
        /// give false.
        /// </summary>
        private bool ExistanceCheck(string name)
        {
            foreach (var convoData in Game.ConvoManager.ConvoDataDictionary)
            {
                foreach (var convo in convoData.Value.Conversations)
                {
                    if (convo.ConvoName == name) { return true; }
                }
            }

            return false;
        }
    }
}
