/*
 * Adds a new hub to the conversation currently open in the game's conversation manager. On load
 * the form proposes the lowest free hub id in the read-only id box. On Ok it checks the typed name
 * and that id against the current conversation's hubs, and builds a hub with empty logic and item
 * lists. It then adds the hub, writes each matching conversation data set to its XML file,
 * reloads, and selects the new hub in the dialog author. Cancel just closes the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace XNA_Engine_5_0_0
{
    public class AddConvoHub : Form
    {
        private System.Windows.Forms.TextBox HubID;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.TextBox HubName;

        /// <summary>
        /// Game supplies the conversation manager and scenario location; Author is used after a
        /// save to refresh the dialog author's fields and hub selector.
        /// </summary>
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
            this.HubID = new System.Windows.Forms.TextBox();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.HubName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // HubID
            // 
            this.HubID.Location = new System.Drawing.Point(12, 41);
            this.HubID.Name = "HubID";
            this.HubID.ReadOnly = true;
            this.HubID.Size = new System.Drawing.Size(96, 20);
            this.HubID.TabIndex = 11;
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(114, 39);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 10;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(195, 39);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 9;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // HubName
            // 
            this.HubName.Location = new System.Drawing.Point(12, 12);
            this.HubName.Name = "HubName";
            this.HubName.Size = new System.Drawing.Size(258, 20);
            this.HubName.TabIndex = 8;
            // 
            // AddConvoHub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 74);
            this.Controls.Add(this.HubID);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.HubName);
            this.Name = "AddConvoHub";
            this.Text = "AddConvoHub";
            this.Load += new System.EventHandler(this.AddConvoHub_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stores the game and author before building the controls, so the Load handler can reach
        /// the current conversation through Game.
        /// </summary>
        public AddConvoHub(Game1 Game, OverviewAuthor Author)
        {
            this.Game = Game;
            this.Author = Author;
            InitializeComponent();

        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The hub is created only when the name is non-empty and neither the name nor the id
        /// already appears in the current conversation. The id comes from the read-only box filled
        /// by SetHubID.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            string hubName = HubName.Text;
            string hubID = HubID.Text;
            bool hubNameTest = HubNameCheck(HubName.Text);
            bool hubIDTest = HubIdCheck(Convert.ToInt32(hubID));
            bool hubNameTextTest = hubName != "";
            bool hubIDTextTest = HubID.Text != "";

            if (!hubNameTest && !hubIDTest && hubNameTextTest)
            {
                ConversationHub hub = new ConversationHub();
                hub.HubName = HubName.Text;
                hub.HubId = int.Parse(HubID.Text);
                hub.HubLogic = new System.Collections.Generic.List<string>();
                hub.HubItems = new System.Collections.Generic.List<HubItem>();
                hub.EntryText = "Default entry text";

                // Besides the current conversation, the hub is added to every conversation in
                // every data set whose ConvoName matches the current one, and each such data set
                // is saved.
                Game.ConvoManager.CurrentConversation.ConversationHubs.Add(hub);

                try
                {
                    foreach (var convoDataPair in Game.ConvoManager.ConvoDataDictionary)
                    {
                        foreach (Conversation convo in convoDataPair.Value.Conversations)
                        {
                            if (convo.ConvoName == Game.ConvoManager.CurrentConversation.ConvoName)
                            {
                                // A failing Add only logs, writing one line per existing hub to
                                // say whether it has the same name; the save below still runs.
                                try
                                {
                                    convo.ConversationHubs.Add(hub);
                                }
                                catch (Exception ex)
                                {
                                    foreach (ConversationHub conHub in convo.ConversationHubs)
                                    {
                                        if (conHub.HubName == hub.HubName)
                                        {
                                            System.Diagnostics.Debug.WriteLine("Hub already exists");
                                        }
                                        else
                                        {
                                            System.Diagnostics.Debug.WriteLine("Error: " + ex.Message.ToString());
                                        }
                                    }
                                }

                                string convoDataKey = convoDataPair.Key;
                                // For key Main and scenario location S1 the path is
                                // Xml\Main\S1\CovoData.xml, relative to the working directory.
                                string file = "Xml\\" + convoDataKey + "\\" + Game.ScenarioLocation +  "\\CovoData.xml";

                                DataManager.SavePathStorage<ConversationData>(convoDataPair.Value, file);

                                Game.ConvoManager.DoDefaultLoadOfHub();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                    System.Diagnostics.Debug.WriteLine("Error creating new hub");
                    System.Diagnostics.Debug.WriteLine("Error: " + ex.Message.ToString());
                }

                // Runs whether or not the loop above threw: it reloads the hub, saves and reloads
                // all conversation data, then refreshes the author's fields before selecting the
                // new hub by name.
                Game.ConvoManager.DoDefaultLoadOfHub();
                Game.ConvoManager.SaveAndReloadData();
                Author.DialogAuthor.PopulatePropertyFields();

                int hubIndex = Game.ConvoManager.GetHubIdFromHubName(hub.HubName);
                Author.DialogAuthor.SelectCurrentHubBox.SelectedItem = hub.HubName;

                this.Close();
            }
            else
            {
                // Only a missing or taken name gets a message; in any other failing case the form
                // stays open with nothing shown.
                if (hubName == "")
                    ThrowMessage("Name Missing!");
                else if (hubNameTest)
                    ThrowMessage("Name Taken!");
            }


        }

        private void ThrowMessage(string msg)
        {
            MessageBox.Show(msg, "Add Character Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Picks the first position i whose hub HubId differs from i, or else the hub count. Ids
        /// 0,1,3 give 2; ids 0,1,2 give 3; an empty hub list gives 0.
        /// </summary>
        private void SetHubID()
        {
            int freeId = -1;
            for (int i = 0; i < Game.ConvoManager.CurrentConversation.ConversationHubs.Count(); i++)
            {
                if (Game.ConvoManager.CurrentConversation.ConversationHubs[i].HubId != i)
                {
                    freeId = i;
                    System.Diagnostics.Debug.WriteLine("setting Hub id to: " + freeId);
                    break;
                }
            }
            if (freeId == -1)
            {
                freeId = Game.ConvoManager.CurrentConversation.ConversationHubs.Count();
            }
            HubID.Text = freeId.ToString();
        }

        /// <summary>
        /// Uses an exact, case-sensitive match against every hub's name.
        /// </summary>
        private bool HubNameCheck(string name)
        {
            bool result = false;
            for (int i = 0; i < Game.ConvoManager.CurrentConversation.ConversationHubs.Count(); i++)
            {
                if (Game.ConvoManager.CurrentConversation.ConversationHubs[i].HubName == name)
                {
                    result = true;
                }
            }
            return result;
        }

        private bool HubIdCheck(int id)
        {
            bool result = false;
            for (int i = 0; i < Game.ConvoManager.CurrentConversation.ConversationHubs.Count(); i++)
            {
                if (Game.ConvoManager.CurrentConversation.ConversationHubs[i].HubId == id)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// SetHubID runs here rather than in the constructor, so the id box is filled each time the
        /// form loads.
        /// </summary>
        private void AddConvoHub_Load(object sender, EventArgs e)
        {
            this.Show();
            SetHubID();
        }
    }
}
