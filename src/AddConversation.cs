/*
 * Dialog that adds a new conversation to the game's conversation data. On load it fills the
 * read-only id box with the lowest free id. Ok rejects an empty field, a name already in use or an
 * id already in use. Otherwise it appends a conversation holding one hub named DefaultHub, saves
 * and reloads the data, and repopulates the conversation pickers in the dialog author and its edit
 * dialog with the new name selected. Closing clears the add-dialog reference held by the authoring
 * tools.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace XNA_Engine_5_0_0
{
    public class AddConversation : Form
    {
        /// <summary>
        /// Game supplies the conversation manager whose list is read and changed; Author gives
        /// access to the dialog author forms repopulated after a save.
        /// </summary>
        private Game1 Game;
        private OverviewAuthor Author;

        private TextBox ConvoId;
        private Button CancelButton;
        private Button OkButton;
        private TextBox ConvoName;
        private System.ComponentModel.IContainer components = null;

        #region Constructor
        public AddConversation(Game1 Game, OverviewAuthor Author)
        {
            this.Game = Game;
            this.Author = Author;
            InitializeComponent();
        }
        #endregion

        #region Load
        private void AddConversation_Load(object sender, EventArgs e)
        {
            Show();
            SetConvoID();
        }
        #endregion

        /// <summary>
        /// Picks the lowest id in 0..n-1 that none of the n conversations uses, else n. For ids {0,
        /// 1, 3}, n is 3, 0 and 1 are present and 2 is missing, so 2 is shown; for {0, 1, 2}
        /// nothing in 0..2 is missing, so the id is 3.
        /// </summary>
        private void SetConvoID()
        {
            int freeId = -1;
            List<int> ids = new List<int>();
            foreach (Conversation convo in Game.ConvoManager.ConversationData.Conversations)
            {
                ids.Add(convo.ConvoId);
            }
            for (int i = 0; i < ids.Count(); i++)
            {
                if (!ids.Contains(i))
                {
                    freeId = i;
                    break;
                }
            }
            if(freeId == -1) freeId = Game.ConvoManager.ConversationData.Conversations.Count();
            ConvoId.Text = freeId.ToString();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Users cannot type in the read-only id box, so its text comes only from SetConvoID.
            if (ConvoName.Text == "" || ConvoId.Text == "") return;
            // The name comparison is exact and case-sensitive, and the id is checked again against
            // the list as it is now.
            if (ValidateName() && ValidateId())
            {
                Conversation convo = new Conversation();
                convo.ConvoName = ConvoName.Text;
                convo.ConvoId = int.Parse(ConvoId.Text);

                // Each new conversation starts with a single hub, DefaultHub, which is also named
                // as its entry hub.
                ConversationHub hub = new ConversationHub();
                hub.HubName = "DefaultHub";
                convo.ConvoEntryHub = hub.HubName;
                convo.ConversationHubs.Add(hub);

                Game.ConvoManager.ConversationData.Conversations.Add(convo);

                // Saving and reloading happens before the pickers below are repopulated and asked
                // to select ConvoName.Text.
                Game.ConvoManager.SaveAndReloadData();
                // Any exception in either refresh, including a null DialogAuthor, is swallowed, so
                // the form still closes.
                try
                {
                    if (Author.DialogAuthor.EditConvoDialog != null)
                    {
                        Author.DialogAuthor.EditConvoDialog.PopulatePropertyFields();
                        Author.DialogAuthor.EditConvoDialog.SelectConvoBox.SelectedItem = ConvoName.Text;
                    }
                }
                catch
                {
                }
                try
                {
                    if (Author.DialogAuthor != null)
                    {
                        Author.DialogAuthor.PopulatePropertyFields();
                        Author.DialogAuthor.SelectConvoBox.SelectedItem = ConvoName.Text;
                    }
                }
                catch
                {
                }
                Close();
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private bool ValidateName()
        {
            bool nameIsValid = true;
            foreach (Conversation convo in Game.ConvoManager.ConversationData.Conversations)
            {
                if (convo.ConvoName == ConvoName.Text)
                {
                    nameIsValid = false;
                    break;
                }
            }
            return nameIsValid;
        }

        private bool ValidateId()
        {
            bool isValid = true;
            foreach (Conversation convo in Game.ConvoManager.ConversationData.Conversations)
            {
                if (convo.ConvoId == int.Parse(ConvoId.Text))
                {
                    isValid = false;
                    break;
                }
            }
            return isValid;
        }

        private void AddConversation_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Nulls the add-dialog reference kept by the dialog author, reached through
            // Game.AuthoringTools, when both it and the dialog author exist.
            if (Game.AuthoringTools != null && Game.AuthoringTools.DialogAuthor != null) Game.AuthoringTools.DialogAuthor.AddConvoDialog = null;
        }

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
            this.ConvoId = new System.Windows.Forms.TextBox();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.ConvoName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // ConvoId
            this.ConvoId.Location = new System.Drawing.Point(12, 41);
            this.ConvoId.Name = "ConvoId";
            this.ConvoId.ReadOnly = true;
            this.ConvoId.Size = new System.Drawing.Size(96, 20);
            this.ConvoId.TabIndex = 11;
            // CancelButton
            this.CancelButton.Location = new System.Drawing.Point(114, 39);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 10;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // OkButton
            this.OkButton.Location = new System.Drawing.Point(195, 39);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 9;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // ConvoName
            this.ConvoName.Location = new System.Drawing.Point(12, 12);
            this.ConvoName.Name = "ConvoName";
            this.ConvoName.Size = new System.Drawing.Size(258, 20);
            this.ConvoName.TabIndex = 8;
            // AddConversation
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 76);
            this.Controls.Add(this.ConvoId);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.ConvoName);
            this.Name = "AddConversation";
            this.Text = "AddConversation";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddConversation_FormClosed);
            this.Load += new System.EventHandler(this.AddConversation_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
