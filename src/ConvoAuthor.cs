/*
 * Edits the game's conversation data through a form. The selected conversation is kept in
 * CurrentConversation, and the combo boxes and actor list are rebuilt from it and from the
 * managers on Game. User edits change CurrentConversation first. SaveCurrentConversation then
 * writes it into the stored list, matched by name, and has ConvoManager save, reload and load its
 * default hub. Each rebuild runs with PopulatingFields set, so the change handlers that its own
 * selection changes raise do nothing. The Load event calls Initialise before any editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace XNA_Engine_5_0_0
{
    public partial class ConvoAuthor : Form
    {
        /// <summary>
        /// Stays null in the shown code, so Dispose skips it.
        /// </summary>
        private IContainer components = null;

        private Game1 Game;
        private OverviewAuthor Author;

        private CharacterItem CurrentActor;
        private Conversation CurrentConversation;

        /// <summary>
        /// True while the Populate methods refill the controls. Setting SelectedItem or Text from
        /// code raises the change handlers, and this flag makes them return instead of saving and
        /// recursing.
        /// </summary>
        private bool PopulatingFields = false;

        public AddConversation AddConvoDialog;

        public ConvoAuthor(Game1 Game, OverviewAuthor Author)
        {
            this.Game = Game;
            this.Author = Author;

            this.InitializeComponent();
        }

        public void Initialise()
        {
            // With no conversations there is nothing to show, so the form stays empty.
            // PopulatePropertyFields would index an empty list here.
            if (Game.ConvoManager.ConversationData.Conversations == null ||
                Game.ConvoManager.ConversationData.Conversations.Count() == 0)
            {
                return;
            }

            PopulatePropertyFields();

            // Resets to the first conversation after the rebuild. PopulatingFields is false again
            // at this point, so if the selection changes, SelectConvoBox_SelectedValueChanged runs
            // and rebuilds the fields for it.
            CurrentConversation = Game.ConvoManager.ConversationData.Conversations[0];
            SelectConvoBox.SelectedItem = CurrentConversation.ConvoName;
        }

        public void PopulatePropertyFields()
        {
            PopulatingFields = true;

            // Precondition: the conversation list has at least one entry when nothing is selected
            // yet.
            if (CurrentConversation == null)
            {
                CurrentConversation = Game.ConvoManager.ConversationData.Conversations[0];
            }

            PopulateActorSelection();
            PopulateConversationActors();
            PopulateConversationSelect();
            PopulateEntryHubSelect();

            PopulatingFields = false;
        }

        private void PopulateActorSelection()
        {
            SelectActorsBox.Items.Clear();

            foreach (CharacterItem Character in Game.CharManager.CharacterData.Characters)
            {
                SelectActorsBox.Items.Add(Character.FullName);
            }
        }

        private void PopulateConversationActors()
        {
            ConversationActorList.Items.Clear();

            foreach (string Actor in CurrentConversation.ConversationActors)
            {
                ConversationActorList.Items.Add(Actor);
            }
        }

        private void PopulateConversationSelect()
        {
            SelectConvoBox.Items.Clear();

            foreach (Conversation Convo in Game.ConvoManager.ConversationData.Conversations)
            {
                SelectConvoBox.Items.Add(Convo.ConvoName);
            }

            // Selection is by name. If two conversations share a name, the first matching item is
            // selected.
            SelectConvoBox.SelectedItem = CurrentConversation.ConvoName;
        }

        private void PopulateEntryHubSelect()
        {
            EntryHubSelectBox.Items.Clear();
            
            foreach (ConversationHub Hub in CurrentConversation.ConversationHubs)
            {
                EntryHubSelectBox.Items.Add(Hub.HubName);
            }

            // A stored entry hub is selected by its name string.
            if (CurrentConversation.ConvoEntryHub != null)
            {
                EntryHubSelectBox.SelectedItem = CurrentConversation.ConvoEntryHub;
            }
            else if (EntryHubSelectBox.Items.Count != 0)
            {
                // With no stored entry hub, only the display falls back to the first hub. The
                // change handler is suppressed during the rebuild, so ConvoEntryHub stays null
                // until the user picks a hub.
                EntryHubSelectBox.SelectedItem = EntryHubSelectBox.Items[0].ToString();
            }
        }

        private void ConvoAuthor_Load(object sender, EventArgs e)
        {
            Initialise();
        }

        private void ConvoAuthor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the reference held in Author.DialogAuthor.EditConvoDialog, which still points
            // to this closed form.
            if (Author.DialogAuthor != null)
            {
                Author.DialogAuthor.EditConvoDialog = null;
            }
        }

        private void AddConvoButton_Click(object sender, EventArgs e)
        {
            if (Game.AuthoringTools == null || Game.AuthoringTools.DialogAuthor == null)
            {
                return;
            }

            // One AddConversation window is shared through DialogAuthor and is created only when
            // none exists.
            if (Game.AuthoringTools.DialogAuthor.AddConvoDialog == null)
            {
                Game.AuthoringTools.DialogAuthor.AddConvoDialog = new AddConversation(Game, Author);
                Game.AuthoringTools.DialogAuthor.AddConvoDialog.Show();
            }

            // Restores the window if it is minimised and brings it to the front. Show throws on a
            // window that was closed and disposed.
            try
            {
                Game.AuthoringTools.DialogAuthor.AddConvoDialog.WindowState = FormWindowState.Normal;
                Game.AuthoringTools.DialogAuthor.AddConvoDialog.Show();
                Game.AuthoringTools.DialogAuthor.AddConvoDialog.Activate();
            }
            catch
            {
                // On failure the stale window is dropped, so the next click builds a new one.
                Game.AuthoringTools.DialogAuthor.AddConvoDialog.Close();
                Game.AuthoringTools.DialogAuthor.AddConvoDialog = null;
            }
        }

        private void RemoveConvoButton_Click(object sender, EventArgs e)
        {
        }

        private void AddCharacterButton_Click(object sender, EventArgs e)
        {
            // The character to add is the one chosen in SelectActorsBox, not an entry in
            // ConversationActorList.
            if (SelectActorsBox.SelectedItem == null ||
                SelectActorsBox.SelectedItem.ToString() == "")
            {
                MessageBox.Show("You need to select a character first!", "Selection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Skips names already listed, so an actor appears at most once per conversation.
            if (!CurrentConversation.ConversationActors.Contains(SelectActorsBox.SelectedItem.ToString()))
            {
                // Add the character to the current actors list and save 

                CurrentConversation.ConversationActors.Add(SelectActorsBox.SelectedItem.ToString());
                ConversationActorList.Items.Add(SelectActorsBox.SelectedItem.ToString());
            }

            // Saves and rebuilds even when the name was already present. The rebuild refills
            // ConversationActorList from the conversation anyway.
            SaveCurrentConversation();

            PopulatePropertyFields();

            if (Game.AuthoringTools != null && 
                Game.AuthoringTools.DialogAuthor != null)
            {
                // The dialog editor is refreshed so it sees the new actor.
                Game.AuthoringTools.DialogAuthor.PopulatePropertyFields();
            }
        }

        private void RemoveCharacterButton_Click(object sender, EventArgs e)
        {
            // Removes the name chosen in SelectActorsBox. The highlighted entry in
            // ConversationActorList plays no part.
            if (SelectActorsBox.SelectedItem == null)
            {
                return;
            }

            if (CurrentConversation.ConversationActors.Contains(SelectActorsBox.SelectedItem.ToString()))
            {
                CurrentConversation.ConversationActors.Remove(SelectActorsBox.SelectedItem.ToString());
                ConversationActorList.Items.Remove(SelectActorsBox.SelectedItem.ToString());
            }

            // Saves and rebuilds even if the name was not in the conversation.
            SaveCurrentConversation();

            PopulatePropertyFields();
        }

        private void SelectConvoBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
            {
                return;
            }

            // The first conversation whose name equals the chosen text becomes current.
            foreach (Conversation Convo in Game.ConvoManager.ConversationData.Conversations)
            {
                if (Convo.ConvoName == SelectConvoBox.SelectedItem.ToString())
                {
                    CurrentConversation = Convo;
                    // When the text differs, this assignment raises EditName_TextChanged, which
                    // writes the same name back and saves before the rebuild below.
                    EditName.Text = CurrentConversation.ConvoName;
                    break;
                }
            }

            PopulatePropertyFields();
        }

        private void SaveCurrentConversation()
        {
            // Finds the stored conversation by name, so CurrentConversation's name must match the
            // stored one. EditName_TextChanged renames both before calling this method.
            for (int i = 0; i < Game.ConvoManager.ConversationData.Conversations.Count(); i++)
            {
                if (Game.ConvoManager.ConversationData.Conversations[i].ConvoName == CurrentConversation.ConvoName)
                {
                    Game.ConvoManager.ConversationData.Conversations[i].ConversationActors = CurrentConversation.ConversationActors;
                    Game.ConvoManager.ConversationData.Conversations[i].ConversationHubs = CurrentConversation.ConversationHubs;
                    Game.ConvoManager.ConversationData.Conversations[i].ConvoEntryHub = CurrentConversation.ConvoEntryHub;
                    Game.ConvoManager.ConversationData.Conversations[i].ConvoId = CurrentConversation.ConvoId;
                    break;
                }
            }

            // Writes to storage, reloads the conversations, then loads the default hub, in that
            // order.
            Game.ConvoManager.SaveConversationData();
            Game.ConvoManager.LoadConversations();
            Game.ConvoManager.DoDefaultLoadOfHub();
        }

        private void EditName_TextChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
            {
                return;
            }

            // An empty box is ignored, so a conversation never gets an empty name.
            if (EditName.Text == "")
            {
                return;
            }

            // Runs on every keystroke and renames every stored conversation whose name matches,
            // with no break. For example, typing "2" after "Intro" renames each "Intro" to
            // "Intro2" and saves.
            for (int i = 0; i < Game.ConvoManager.ConversationData.Conversations.Count(); i++)
            {
                if (Game.ConvoManager.ConversationData.Conversations[i].ConvoName == CurrentConversation.ConvoName)
                {
                    Game.ConvoManager.ConversationData.Conversations[i].ConvoName = EditName.Text;
                    CurrentConversation.ConvoName = EditName.Text;
                }
            }

            // Runs after the rename, so the name match in SaveCurrentConversation uses the new
            // name.
            SaveCurrentConversation();

            PopulatePropertyFields();
        }

        private void EntryHubSelectBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields == true)
            {
                return;
            }

            // Sets the entry hub on CurrentConversation directly, then saves and reloads without
            // rebuilding the fields.
            CurrentConversation.ConvoEntryHub = EntryHubSelectBox.SelectedItem.ToString();
            Game.ConvoManager.SaveConversationData();
            Game.ConvoManager.LoadConversations();
            Game.ConvoManager.DoDefaultLoadOfHub();
        }

   }
}
