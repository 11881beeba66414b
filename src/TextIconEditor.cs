/*
 * A Windows Forms dialog that edits the text icon attached to one hub of one conversation. On load
 * it searches every conversation data set for the conversation and hub selected in the parent
 * ConvoTranslate form. If that hub has no icon, it creates one, saves it, closes and asks the
 * parent to reopen the editor; otherwise it fills the position and scale boxes. Edits to those
 * boxes reach the parent only once loading is over, gated by PopulatingDefaults. Deleting clears
 * the icon, saves the data set that owns it, closes, and reloads the parent with its selections
 * restored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace XNA_Engine_5_0_0
{
    public partial class TextIconEditor : Form
    {
        public Game1 Game;
        public ConvoTranslate parent;
        public string ConvoName;
        public string HubName;
        /// <summary>
        /// True while TextIconEditor_Load fills the text boxes, so the TextChanged handlers ignore
        /// those writes and do not send them to the parent.
        /// </summary>
        public bool PopulatingDefaults;

        /// <summary>
        /// The stored names are what CreateTextIcon and CreateIconLoop match hubs against. Load and
        /// the delete button read the parent's current combo box selections instead.
        /// </summary>
        public TextIconEditor(Game1 Game, ConvoTranslate parent, string convo, string hub)
        {
            this.Game     = Game;
            this.parent   = parent;
            ConvoName     = convo;
            HubName       =  hub;
            InitializeComponent();
        }

        private IContainer components = null;
        /// <summary>
        /// Walks every data set and adds an empty icon to each matching hub that lacks one, saving
        /// that data set at once. The conversation data is reloaded and the screen manager reset
        /// once after the loop, even if nothing changed. Exceptions are only written to debug
        /// output.
        /// </summary>
        private void CreateTextIcon()
        {
            // /
            //--Creates a new text icon for the hub--//
            // / 
            try
            {
                string path;
                foreach (KeyValuePair<string, ConversationData> pair in Game.ConvoManager.ConvoDataDictionary)
                {
                    foreach (Conversation conv in pair.Value.Conversations)
                    {
                        if (conv.ConvoName == ConvoName)
                        {
                            foreach (ConversationHub hub in conv.ConversationHubs)
                            {
                                if (hub.HubName == HubName)
                                {
                                    if (hub.HubTextIcon == null)
                                    {
                                        hub.HubTextIcon = new HubTextIcon();
                                        // The file path is built from the dictionary key and the
                                        // scenario location. For example, key "A" and location "B"
                                        // give Xml\A\B\CovoData.xml.
                                        path = "Xml\\" + pair.Key + "\\" + Game.ScenarioLocation + "\\CovoData.xml";
                                        DataManager.SavePathStorage(pair.Value, path);
                                    }
                                }
                            }
                        }
                    } 
                }
                Game.ConvoManager.SaveAndReloadData();
                Game.ScreenManager.ResetScreenManager();
            }
            catch (Exception e)
            {
                Debug.WriteLine("Failed to create TextIcon");
                Debug.WriteLine(e.Message.ToString());
            }
        }

        public void TextIconEditor_Load(object sender, EventArgs e)
        {
            PopulatingDefaults    = true;
            // ToString is called on both parent selections, so each combo box must have an item
            // selected before this form loads.
            string convo = parent.ConvoSelectBox.SelectedItem.ToString();
            string hub   = parent.HubSelectBox.SelectedItem.ToString();
            foreach (KeyValuePair<string, ConversationData> pair in Game.ConvoManager.ConvoDataDictionary)
            {
                foreach (Conversation conv in pair.Value.Conversations)
                {
                    if (conv.ConvoName == convo)
                    {
                        foreach (ConversationHub hubs in conv.ConversationHubs)
                        {
                            if (hubs.HubName == hub)
                            {
                                if (hubs.HubTextIcon == null)
                                {
                                    // CreateIconLoop closes this form and has the parent open a
                                    // fresh editor, which then finds the new icon and takes the
                                    // PopulateIconData branch.
                                    CreateIconLoop();
                                }
                                else
                                {
                                    PopulateIconData(hubs);
                                }
                            }
                        }
                    }
                }
            }
            PopulatingDefaults    = false;
        }

        private void PopulateIconData(ConversationHub hub)
        {
            Debug.WriteLine("Populating Icon Data");
            // These writes happen while PopulatingDefaults is true, so the TextChanged handlers
            // return without calling the parent.
            PositionX.Text = hub.HubTextIcon.Position.X.ToString();
            PositionY.Text = hub.HubTextIcon.Position.Y.ToString();
            ScaleX.Text    = hub.HubTextIcon.Scale.X.ToString();
            ScaleY.Text    = hub.HubTextIcon.Scale.Y.ToString();
            this.Update();
        }

        /// <summary>
        /// Removes the icon from the selected hub and saves only the data sets where an icon was
        /// actually removed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // /
            //--Deletes the text icon--//
            // / 
            string convo = parent.ConvoSelectBox.SelectedItem.ToString();
            string hub   = parent.HubSelectBox.SelectedItem.ToString();
            try
            {
                string path;
                foreach (KeyValuePair<string, ConversationData> pair in Game.ConvoManager.ConvoDataDictionary)
                {
                    foreach (Conversation conv in pair.Value.Conversations)
                    {
                        if (conv.ConvoName == convo)
                        {
                            foreach (ConversationHub hubs in conv.ConversationHubs)
                            {
                                if (hubs.HubName == hub)
                                {
                                    if (hubs.HubTextIcon != null)
                                    {
                                        hubs.HubTextIcon = null;
                                        path = "Xml\\" + pair.Key + "\\" + Game.ScenarioLocation + "\\CovoData.xml";
                                        DataManager.SavePathStorage(pair.Value, path);
                                    }
                                }
                            }
                        }
                    }
                }
                // The names are captured before the parent reloads, because reloading may reset
                // its combo boxes. They are then assigned back so the same conversation and hub
                // stay selected.
                Close();
                parent.ConvoTranslate_Load(new object(), new EventArgs());
                parent.ConvoSelectBox.SelectedItem = convo;
                parent.HubSelectBox.SelectedItem   =  hub;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Failed to delete HubTexticon");
                Debug.WriteLine(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Finds the hub by the constructor's ConvoName and HubName, but restores the parent's
        /// selections using values read from its combo boxes.
        /// </summary>
        private void CreateIconLoop()
        {
            // /
            //--Creates a new text icon and reopens the editor--//
            // / 
            string convo = parent.ConvoSelectBox.SelectedItem.ToString();
            string hub   = parent.HubSelectBox.SelectedItem.ToString();
            try
            {
                string path;
                foreach (KeyValuePair<string, ConversationData> pair in Game.ConvoManager.ConvoDataDictionary)
                {
                    foreach (Conversation conv in pair.Value.Conversations)
                    {
                        if (conv.ConvoName == ConvoName)
                        {
                            foreach (ConversationHub hubs in conv.ConversationHubs)
                            {
                                if (hubs.HubName == HubName)
                                {
                                    if (hubs.HubTextIcon == null)
                                    {
                                        hubs.HubTextIcon = (new HubTextIcon());
                                        path = "Xml\\" + pair.Key + "\\" + Game.ScenarioLocation + "\\CovoData.xml";
                                        DataManager.SavePathStorage(pair.Value, path);
                                    }
                                }
                            }
                        }
                    }
                }
                Close();
                parent.ConvoTranslate_Load(new object(), new EventArgs());
                parent.ConvoSelectBox.SelectedItem = convo;
                parent.HubSelectBox.SelectedItem   = hub;
                // Runs after the selections are restored, so the parent's icon button handler sees
                // the same conversation and hub.
                parent.IconButton_Click(new object(), new EventArgs());
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Failed to add HubTexticon");
                Debug.WriteLine(ex.Message.ToString());
            }
        }

        private void IconPosition_TextChanged(object sender, EventArgs e)
        {
            // /
            //--Changes the icon position if the data is changed to be valid--//
            // /

            //----- {Makes sure we're not populating all the defaults}

            if (PopulatingDefaults !=  true)
            {
                int x, y;
                // Both boxes must parse as integers before anything is sent. For example, "10" and
                // "abc" send nothing, while "10" and "20" call UpdateIconPosition(10, 20). Nothing
                // is saved here.
                if (int.TryParse(PositionX.Text, out x) && int.TryParse(PositionY.Text, out y))
                {
                    parent.UpdateIconPosition(x, y);
                }
            }
        }

        private void IconScale_TextChanged(object sender, EventArgs e)
        {
            // /
            //--Changes the icon scale if the data is changed to be valid--//
            // /

            //----- {Makes sure we're not populating all the defaults}

            if (PopulatingDefaults != true)
            {
                float x, y;
                // Parsing uses the current culture. Under a culture that uses a period for
                // decimals, "1.5" and "2" call UpdateIconScale(1.5f, 2f), while an empty box sends
                // nothing.
                if (float.TryParse(ScaleX.Text, out x) && float.TryParse(ScaleY.Text, out y))
                {
                    parent.UpdateIconScale(x, y);
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Closes without saving and without reloading the parent.
            Close();
        }
    }
}
