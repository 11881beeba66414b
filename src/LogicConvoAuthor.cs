/*
 * Provides a WinForms dialog for writing the logic strings attached to one spoke of the
 * conversation wheel, or to the current conversation hub itself. On load, Initialise maps the
 * Spoke string to a WheelLocation and copies the existing logic of that item or hub into
 * LogicListBox. It then fills the combo boxes from the conversation, character and screen managers
 * on Game. Each add action builds a comma-separated string from the selected fields, appends it to
 * both the list box and the target list, and calls Game.ConvoManager.SaveAndReloadData, so each
 * addition is saved at once. PopulatingFields mutes the selection-change handlers while Initialise
 * runs, and closing the form clears the dialog author's AddLogicDialog reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

namespace XNA_Engine_5_0_0
{
    /// <summary>
    /// Edits the logic of one target chosen when the form loads; the logic itself lives on the hub
    /// or hub item reached through Game.ConvoManager, and LogicListBox only shows a copy of it.
    /// </summary>
    public class LogicConvoAuthor : Form
    {
        /// <summary>
        /// Source of all data: the conversation, character and screen managers and the authoring
        /// tools are all read through it.
        /// </summary>
        Game1 Game;
        /// <summary>
        /// Used only to clear Author.DialogAuthor.AddLogicDialog when the chosen spoke has no item.
        /// </summary>
        OverviewAuthor Author;
        /// <summary>
        /// Target chosen in Initialise. WheelLocation.hub sends edits to the hub's HubLogic; any
        /// other value sends them to the hub item at that wheel location.
        /// </summary>
        WheelLocation WheelLoc;

        private System.Windows.Forms.ListBox LogicListBox;
        private System.Windows.Forms.Button AddHubCondition;
        private System.Windows.Forms.ComboBox GoToBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button AddScreenCondition;
        private System.Windows.Forms.ComboBox ScreenSelectBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button AddConvoCondition;
        private System.Windows.Forms.ComboBox ConvoSelectBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox OutputSelectBox;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox FunctionSelectBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox ConditionSelectBox;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox PropertySelectBox;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox ActorSelectBox;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem PropertyLogic;
        private System.Windows.Forms.ToolStripMenuItem directLogicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToConversationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToHubToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CombiLogic;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox ValueInputBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox ValueInputBox2;
        private System.Windows.Forms.ComboBox ConditionSelectBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox PropertySelectBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ActorSelectBox2;
        private System.Windows.Forms.ToolStripMenuItem propertyLogicToolStripMenuItem;
        private System.Windows.Forms.Button AddExitButton;

        // Logic String for the Spoke in question (this is the naming scheme)
        public String Spoke
        {
            get;
            set;
        }


        /// <summary>
        /// Snapshot of the manager's current hub taken in Initialise; the apply and add methods
        /// read Game.ConvoManager.CurrentConversationHub directly rather than this property.
        /// </summary>
        ConversationHub CurrentConversationHub
        {
            get;
            set;
        }

        /// <summary>
        /// Hub item at the chosen spoke, set only for the six item spokes. Its Logic list is what
        /// item edits append to before it is written back into the hub's HubItems.
        /// </summary>
        HubItem CurrentItem
        {
            get;
            set;
        }

        /// <summary>
        /// True while Initialise fills the boxes, so that setting SelectedItem in code does not run
        /// PopulatePropertySelect, PopulatePropertySelect2 or PopulateOutputSelect through the
        /// change handlers.
        /// </summary>
        public bool PopulatingFields = false;

        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stores the context and builds the controls only; no data is read here, because
        /// Initialise runs from the Load event instead.
        /// </summary>
        public LogicConvoAuthor(Game1 Game, OverviewAuthor Author, String Spoke)
        {
            this.Game = Game;
            this.Author = Author;
            
            this.Spoke = Spoke;

            InitializeComponent();
        }

        /// <summary>
        /// Load handler wired in InitializeComponent; all data population waits until the form is
        /// first shown.
        /// </summary>
        private void PropertyLogicConvoAuthor_Load(object sender, EventArgs e)
        {
            Initialise();
        }

        // [!] Initialize the form
        public void Initialise()
        {
            // Set before any box is filled and cleared at the end, so it covers every SelectedItem
            // assignment made below.
            PopulatingFields = true;

            CurrentConversationHub = Game.ConvoManager.CurrentConversationHub;


            // Default kept when Spoke matches none of the cases.
            WheelLoc = WheelLocation.TL;
            // Spoke names follow the pattern position plus AddLogic. For example, TLAddLogic maps
            // to WheelLocation.TL and fetches the item there, while MAddLogic selects the hub
            // itself and fetches no item.
            switch(Spoke)
            {
                case "TLAddLogic":
                    CurrentItem = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.TL);
                    WheelLoc = WheelLocation.TL;
                    break;
                case "MLAddLogic":
                    CurrentItem = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.ML);
                    WheelLoc = WheelLocation.ML;
                    break;
                case "BLAddLogic":
                    CurrentItem = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.BL);
                    WheelLoc = WheelLocation.BL;
                    break;
                case "TRAddLogic":
                    CurrentItem = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.TR);
                    WheelLoc = WheelLocation.TR;
                    break;
                case "MRAddLogic":
                    CurrentItem = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.MR);
                    WheelLoc = WheelLocation.MR;
                    break;
                case "BRAddLogic":
                    CurrentItem = Game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.BR);
                    WheelLoc = WheelLocation.BR;
                    break;
                case "MAddLogic":
                    WheelLoc = WheelLocation.hub;
                    break;
            }

            // Hub and item targets keep their logic in different lists, so the list box is filled
            // either from HubLogic or from CurrentItem.Logic.
            if (WheelLoc == WheelLocation.hub)
            {
                ApplyHubLogic();
            }
            else
            {
                ApplyItemLogic();
            }



            // Order matters: each actor box is filled and set to None before its property box, so
            // both property boxes hold only None at this point. OutputSelectBox is not filled
            // here, so it stays empty until the user picks a function after PopulatingFields is
            // cleared.
            PopulateActorSelect();
            PopulatePropertySelect();
            PopulateConditionSelection();
            PopulateFunctionSelection();
            PopulateActorSelect2();
            PopulatePropertySelect2();
            PopulateConditionSelection2();


            // From here on, user changes to the actor and function boxes repopulate the boxes that
            // depend on them.
            PopulatingFields = false;
        }

        /// <summary>
        /// Lists None followed by the current conversation's actors. The property box later matches
        /// each actor's ToString against a character FullName, so those two strings must agree for
        /// any properties to appear.
        /// </summary>
        private void PopulateActorSelect()
        {
            ActorSelectBox.Items.Clear();

            ActorSelectBox.Items.Add("None");
            for (int i = 0; i < Game.ConvoManager.CurrentConversation.ConversationActors.Count(); i++)
            {
                ActorSelectBox.Items.Add(Game.ConvoManager.CurrentConversation.ConversationActors[i]);
            }

            ActorSelectBox.SelectedItem = "None";
        }

        /// <summary>
        /// Same as PopulateActorSelect, but for the Property Logic group, which has its own actor
        /// and property boxes.
        /// </summary>
        private void PopulateActorSelect2()
        {
            ActorSelectBox2.Items.Clear();

            ActorSelectBox2.Items.Add("None");
            for (int i = 0; i < Game.ConvoManager.CurrentConversation.ConversationActors.Count(); i++)
            {
                ActorSelectBox2.Items.Add(Game.ConvoManager.CurrentConversation.ConversationActors[i]);
            }

            ActorSelectBox2.SelectedItem = "None";
        }

        /// <summary>
        /// Rebuilds the property list for the chosen actor by scanning every character for a
        /// FullName equal to the selection. If several characters match, all their property names
        /// are added; if none match, only None remains. Example: an actor whose character has
        /// properties Trust and Gold gives None, Trust, Gold.
        /// </summary>
        private void PopulatePropertySelect()
        {
            PropertySelectBox.Items.Clear();

            PropertySelectBox.Items.Add("None");


            if (ActorSelectBox.SelectedItem != null)
            {
                if (ActorSelectBox.SelectedItem.ToString() != "None")
                {
                    for (int i = 0; i < Game.CharManager.CharacterData.Characters.Count(); i++)
                    {
                        // Find character by comparing Character fullnames with selected item in actor select
                        if (Game.CharManager.CharacterData.Characters[i].FullName == ActorSelectBox.SelectedItem.ToString())
                        {
                            // Go through the propertylist of this particular character and add the property-names to the propertyselect comboBox
                            foreach (CharacterProperty p in Game.CharManager.CharacterData.Characters[i].PropertyList)
                            {
                                PropertySelectBox.Items.Add(p.Name);
                            }
                        }
                    }
                }
            }

            PropertySelectBox.SelectedItem = "None";
        }

        /// <summary>
        /// Mirror of PopulatePropertySelect, driven by ActorSelectBox2 and filling
        /// PropertySelectBox2.
        /// </summary>
        private void PopulatePropertySelect2()
        {
            PropertySelectBox2.Items.Clear();

            PropertySelectBox2.Items.Add("None");


            if (ActorSelectBox2.SelectedItem != null)
            {
                if (ActorSelectBox2.SelectedItem.ToString() != "None")
                {
                    for (int i = 0; i < Game.CharManager.CharacterData.Characters.Count(); i++)
                    {
                        // Find character by comparing Character fullnames with selected item in actor select
                        if (Game.CharManager.CharacterData.Characters[i].FullName == ActorSelectBox2.SelectedItem.ToString())
                        {
                            // Go through the propertylist of this particular character and add the property-names to the propertyselect comboBox
                            foreach (CharacterProperty p in Game.CharManager.CharacterData.Characters[i].PropertyList)
                            {
                                PropertySelectBox2.Items.Add(p.Name);
                            }
                        }
                    }
                }
            }

            PropertySelectBox2.SelectedItem = "None";
        }

        /// <summary>
        /// Update operators for Property Logic; the chosen text is stored unchanged as the operator
        /// field of a Combi2 string.
        /// </summary>
        private void PopulateConditionSelection2()
        {
            ConditionSelectBox2.Items.Clear();

            ConditionSelectBox2.Items.Add("None");
            ConditionSelectBox2.Items.Add("+=");
            ConditionSelectBox2.Items.Add("-=");
            ConditionSelectBox2.Items.Add("*=");

            ConditionSelectBox2.SelectedItem = "None";
        }




        /// <summary>
        /// Comparison operators for Combination Logic; the chosen text is stored unchanged as the
        /// condition field of a Combi1 string.
        /// </summary>
        private void PopulateConditionSelection()
        {
            ConditionSelectBox.Items.Clear();

            ConditionSelectBox.Items.Add("None");
            ConditionSelectBox.Items.Add(">");
            ConditionSelectBox.Items.Add("<");
            ConditionSelectBox.Items.Add("=");
            ConditionSelectBox.Items.Add(">=");
            ConditionSelectBox.Items.Add("<=");

            ConditionSelectBox.SelectedItem = "None";
        }

        /// <summary>
        /// Functions for Combination Logic; the choice decides which list PopulateOutputSelect
        /// offers. These names are stored as they are and differ from the GoToHub, GoToScreen and
        /// GoToConvo prefixes used by direct logic.
        /// </summary>
        private void PopulateFunctionSelection()
        {
            FunctionSelectBox.Items.Clear();

            FunctionSelectBox.Items.Add("None");
            FunctionSelectBox.Items.Add("GoHub");
            FunctionSelectBox.Items.Add("GoScreen");
            FunctionSelectBox.Items.Add("GoConvo");

            FunctionSelectBox.SelectedItem = "None";
        }

        /// <summary>
        /// Rebuilds the output targets for the chosen function: hub names for GoHub, screen names
        /// for GoScreen, conversation names for GoConvo, and only None when the function is None.
        /// Each case ends with None selected.
        /// </summary>
        private void PopulateOutputSelect()
        {
            OutputSelectBox.Items.Clear();

            OutputSelectBox.Items.Add("None");

            switch (FunctionSelectBox.SelectedItem.ToString())
            {
                case "None":
                    break;
                case "GoHub":
                    PopulateOutputHub();
                    break;
                case "GoScreen":
                    PopulateOutputScreen();
                    break;
                case "GoConvo":
                    PopulateOutputConvo();
                    break;
            }

            OutputSelectBox.SelectedItem = "None";
        }

        /// <summary>
        /// Hub names come from the current conversation only, so GoHub offers only hubs inside this
        /// conversation.
        /// </summary>
        private void PopulateOutputHub()
        {
            Debug.WriteLine("Populating Output - Hub Selection");
            for (int i = 0; i < Game.ConvoManager.CurrentConversation.ConversationHubs.Count(); i++)
            {
                OutputSelectBox.Items.Add(Game.ConvoManager.CurrentConversation.ConversationHubs[i].HubName);
            }
        }

        /// <summary>
        /// Screen names are read from ScreenData.ScreenList, whereas the direct Go to Screen box in
        /// PopulateGenerics reads ScreenIdDictionary.
        /// </summary>
        private void PopulateOutputScreen()
        {
            Debug.WriteLine("Populating Output - Screen Selection");

            for (int i = 0; i < Game.ScreenManager.ScreenData.ScreenList.Count(); i++)
            {
                OutputSelectBox.Items.Add(Game.ScreenManager.ScreenData.ScreenList[i].Name);
            }
        }

        /// <summary>
        /// Conversation names come from every conversation in ConversationData.
        /// </summary>
        private void PopulateOutputConvo()
        {
            Debug.WriteLine("Populating Output - Convo Selection");
            for (int i = 0; i < Game.ConvoManager.ConversationData.Conversations.Count(); i++)
            {
                OutputSelectBox.Items.Add(Game.ConvoManager.ConversationData.Conversations[i].ConvoName);
            }
        }

        /// <summary>
        /// Fills the three direct-action boxes, each starting with None: hubs of the current
        /// conversation, screens from ScreenIdDictionary, and every conversation name.
        /// ApplyItemLogic and ApplyHubLogic both call it and then select None in each box.
        /// </summary>
        private void PopulateGenerics()
        {
            // Generics
            GoToBox.Items.Clear();

            GoToBox.Items.Add("None");
            foreach (ConversationHub h in Game.ConvoManager.CurrentConversation.ConversationHubs)
            {
                GoToBox.Items.Add(h.HubName);
            }


            ScreenSelectBox.Items.Clear();

            ScreenSelectBox.Items.Add("None");
            foreach (DummyScreen d in Game.ScreenManager.ScreenIdDictionary.Values)
            {
                ScreenSelectBox.Items.Add(d.Name);
            }

            ConvoSelectBox.Items.Clear();

            ConvoSelectBox.Items.Add("None");
            foreach (Conversation c in Game.ConvoManager.ConversationData.Conversations)
            {
                ConvoSelectBox.Items.Add(c.ConvoName);
            }
        }

        /// <summary>
        /// Loads the chosen item's logic into the list box. An item whose WheelLocation is None
        /// means no item sits at that spoke, so the dialog reports this, clears
        /// Author.DialogAuthor.AddLogicDialog and closes.
        /// </summary>
        private void ApplyItemLogic()
        {
            if (CurrentItem.WheelLocation == WheelLocation.None)
            {
                MessageBox.Show("That item currently does not exits. \n\rThis Dialog will now close!", "Logic Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                PopulatingFields = false;
                Author.DialogAuthor.AddLogicDialog = null;

                this.Close();
            }
            else
            {
                LogicListBox.Items.Clear();
                // A null Logic list is replaced with an empty one, so the add methods can append
                // to it.
                if (CurrentItem.Logic == null)
                {
                    CurrentItem.Logic = new List<string>();
                }

                foreach (String c in CurrentItem.Logic)
                {
                    LogicListBox.Items.Add(c);
                }

                // Filled on every apply, so the direct boxes reflect the manager's data at the
                // time the form loads.
                PopulateGenerics();



                // If there is no logic then set to None
                if (CurrentItem.Logic == null || CurrentItem.Logic.Count() == 0)
                {
                    GoToBox.SelectedItem = "None";
                    ScreenSelectBox.SelectedItem = "None";
                    ConvoSelectBox.SelectedItem = "None";
                }
                else
                {
                    // the logic is listed above: the boxes still start on None for adding more
                    GoToBox.SelectedItem = "None";
                    ScreenSelectBox.SelectedItem = "None";
                    ConvoSelectBox.SelectedItem = "None";
                }
            }
        }

        /// <summary>
        /// Hub counterpart of ApplyItemLogic: reads HubLogic on the manager's current hub and first
        /// creates it if it is null.
        /// </summary>
        private void ApplyHubLogic()
        {
            LogicListBox.Items.Clear();
            if (Game.ConvoManager.CurrentConversationHub.HubLogic == null)
            {
                Game.ConvoManager.CurrentConversationHub.HubLogic = new List<string>();
            }

            foreach (String c in Game.ConvoManager.CurrentConversationHub.HubLogic)
            {
                LogicListBox.Items.Add(c);
            }

            PopulateGenerics();


            // If there is no logic then set to None
            if (Game.ConvoManager.CurrentConversationHub.HubLogic == null || Game.ConvoManager.CurrentConversationHub.HubLogic.Count() == 0)
            {
                GoToBox.SelectedItem = "None";
                ScreenSelectBox.SelectedItem = "None";
                ConvoSelectBox.SelectedItem = "None";
            }
            else
            {
                // the logic is listed above: the boxes still start on None for adding more
                GoToBox.SelectedItem = "None";
                ScreenSelectBox.SelectedItem = "None";
                ConvoSelectBox.SelectedItem = "None";
            }
        }


        #region General button events
        /// <summary>
        /// Each edit is saved as it is added, so Cancel undoes nothing; it closes the form just as
        /// Ok does.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Nothing is left to save here, because every add already called SaveAndReloadData.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion


        #region Add Logic methods - 
        // These carry out the adding functions to logics

        // Item Logic
        private void AddItemGoToLogic()
        {
            // An empty list is replaced as well as a null one; the list then becomes the hub
            // item's list through the write-back below.
            if (CurrentItem.Logic == null || CurrentItem.Logic.Count() == 0)
            {
                CurrentItem.Logic = new List<string>();
            }

            // Direct entries have the form GoToHub followed by a comma and the hub name, so
            // choosing Hub2 stores GoToHub,Hub2. A None selection adds nothing, but the item is
            // still written back and the data saved.
            String logic = "GoToHub," + GoToBox.SelectedItem.ToString();
            if (logic != null && logic != "" && GoToBox.SelectedItem.ToString() != "None")
            {
                CurrentItem.Logic.Add(logic);
                LogicListBox.Items.Add(logic);
            }

            // Update the actual item itself
            int hubItemId = Game.ConvoManager.GetHubItemListIdFromWheelLocation(WheelLoc);

            Debug.WriteLine("Updating Logic for Hub: " + Game.ConvoManager.CurrentConversationHub.HubName);

            // Writes the edited list into the hub's item list by index. The index is looked up
            // from the same WheelLoc that CurrentItem was fetched by, so both refer to the same
            // spoke.
            Game.ConvoManager.CurrentConversationHub.HubItems[hubItemId].Logic = CurrentItem.Logic;

            // Saves at once and reloads the manager's data, which is why Ok and Cancel need no
            // save step.
            Game.ConvoManager.SaveAndReloadData();


            // Refreshes the dialog author's property fields when that author is open, so it shows
            // the new logic.
            if (Game.AuthoringTools.DialogAuthor != null)
            {
                Game.AuthoringTools.DialogAuthor.PopulatePropertyFields();
            }
            
        }

        /// <summary>
        /// Same flow as AddItemGoToLogic, with a GoToScreen entry built from ScreenSelectBox; this
        /// method does not refresh the dialog author's fields.
        /// </summary>
        private void AddItemGoToScreenLogic()
        {
            if (CurrentItem.Logic == null || CurrentItem.Logic.Count() == 0)
            {
                CurrentItem.Logic = new List<string>();
            }

            // Choosing a screen named Title stores GoToScreen,Title.
            String logic = "GoToScreen," + ScreenSelectBox.SelectedItem.ToString();
            if (logic != null && logic != "" && ScreenSelectBox.SelectedItem.ToString() != "None")
            {
                CurrentItem.Logic.Add(logic);
                LogicListBox.Items.Add(logic);
            }
            // Update the actual item itself
            int hubItemId = Game.ConvoManager.GetHubItemListIdFromWheelLocation(WheelLoc);
            Debug.WriteLine("Updating Logic for Hub: " + Game.ConvoManager.CurrentConversationHub.HubName);

            Game.ConvoManager.CurrentConversationHub.HubItems[hubItemId].Logic = CurrentItem.Logic;

            Game.ConvoManager.SaveAndReloadData();
        }

        /// <summary>
        /// Same flow again, with a GoToConvo entry built from ConvoSelectBox.
        /// </summary>
        private void AddItemConvoCondition()
        {
            if (CurrentItem.Logic == null || CurrentItem.Logic.Count() == 0)
            {
                CurrentItem.Logic = new List<string>();
            }

            String logic = "GoToConvo," + ConvoSelectBox.SelectedItem.ToString();
            if (logic != null && logic != "" && ConvoSelectBox.SelectedItem.ToString() != "None")
            {
                CurrentItem.Logic.Add(logic);
                LogicListBox.Items.Add(logic);
            }
            // Update the actual item itself
            int hubItemId = Game.ConvoManager.GetHubItemListIdFromWheelLocation(WheelLoc);
            Debug.WriteLine("Updating Logic for Hub: " + Game.ConvoManager.CurrentConversationHub.HubName);

            Game.ConvoManager.CurrentConversationHub.HubItems[hubItemId].Logic = CurrentItem.Logic;

            Game.ConvoManager.SaveAndReloadData();
        }


        // Hub Logic
        private void AddHubGoToLogic()
        {
            // Hub version: appends to HubLogic on the manager's current hub directly, so no index
            // lookup or write-back is needed.
            if (Game.ConvoManager.CurrentConversationHub.HubLogic == null || Game.ConvoManager.CurrentConversationHub.HubLogic.Count() == 0)
            {
                Game.ConvoManager.CurrentConversationHub.HubLogic = new List<string>();
            }

            // Uses the same GoToHub format as item logic, so hub entries and item entries look
            // alike in the list.
            String logic = "GoToHub," + GoToBox.SelectedItem.ToString();
            if (logic != null && logic != "" && GoToBox.SelectedItem.ToString() != "None")
            {
                Game.ConvoManager.CurrentConversationHub.HubLogic.Add(logic);
                LogicListBox.Items.Add(logic);
            }

            Debug.WriteLine("Updating Logic for MainHub: " + Game.ConvoManager.CurrentConversationHub.HubName);

            // Saves first, then refreshes the open dialog author's fields.
            Game.ConvoManager.SaveAndReloadData();

            if (Game.AuthoringTools.DialogAuthor != null)
            {
                Game.AuthoringTools.DialogAuthor.PopulatePropertyFields();
            }
        }

        /// <summary>
        /// Hub version of the screen entry, following the same steps as AddHubGoToLogic.
        /// </summary>
        private void AddHubGoToScreenLogic()
        {
            if (Game.ConvoManager.CurrentConversationHub.HubLogic == null || Game.ConvoManager.CurrentConversationHub.HubLogic.Count() == 0)
            {
                Game.ConvoManager.CurrentConversationHub.HubLogic = new List<string>();
            }

            String logic = "GoToScreen," + ScreenSelectBox.SelectedItem.ToString();
            if (logic != null && logic != "" && ScreenSelectBox.SelectedItem.ToString() != "None")
            {
                Game.ConvoManager.CurrentConversationHub.HubLogic.Add(logic);
                LogicListBox.Items.Add(logic);
            }

            Debug.WriteLine("Updating Logic for MainHub: " + Game.ConvoManager.CurrentConversationHub.HubName);
            Game.ConvoManager.SaveAndReloadData();
           
            if (Game.AuthoringTools.DialogAuthor != null)
            {
                Game.AuthoringTools.DialogAuthor.PopulatePropertyFields();
            }
        }

        private void AddHubConvoCondition()
        {
        }

        #endregion

        // Each Button sets logic based on what they are editing.
        private void AddGoToButton_Click(object sender, EventArgs e)
        {
            // Shared by the hub + button and the Go to Hub menu item; WheelLoc decides whether the
            // item or the hub variant runs.
            if (WheelLoc != WheelLocation.hub)
            {
                AddItemGoToLogic();  
            }
            else
            {
                AddHubGoToLogic();
            }
        }

        /// <summary>
        /// Handler for both the screen + button and the Go to Screen menu item, dispatched on
        /// WheelLoc.
        /// </summary>
        private void GoToScreen_Click(object sender, EventArgs e)
        {
            if (WheelLoc != WheelLocation.hub)
            {
                AddItemGoToScreenLogic();
            }
            else
            {
                AddHubGoToScreenLogic();
            }
        }

        /// <summary>
        /// Handler for both the conversation + button and the Go to Conversation menu item,
        /// dispatched on WheelLoc like the other two.
        /// </summary>
        private void AddConvoCondition_Click(object sender, EventArgs e)
        {
            if (WheelLoc != WheelLocation.hub)
            {
                AddItemConvoCondition();
            }
            else
            {
                AddHubConvoCondition();
            }
        }

        /// <summary>
        /// Refreshes the property list for the newly chosen actor, except while Initialise is
        /// filling the boxes.
        /// </summary>
        private void ActorSelectBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields)
            { 
                // Do nothing             
            }
            else
                PopulatePropertySelect();
        }

        /// <summary>
        /// Refreshes the output targets for the chosen function, except during Initialise; this is
        /// why OutputSelectBox stays empty until the user changes the function.
        /// </summary>
        private void FunctionSelectBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields)
            {
                // Do nothing
            }
            else
                PopulateOutputSelect();
        }

        /// <summary>
        /// Checks all six Combination Logic fields and lists every missing one in a single message.
        /// Only when none is missing does it build a Combi1 entry and add it.
        /// </summary>
        private void CombiLogic_Click(object sender, EventArgs e)
        {
            String info = String.Empty;
            String error = String.Empty;

            if (ActorSelectBox.SelectedItem.ToString() == "None")
            {
                error += "Actor Selection ";
            }

            if (PropertySelectBox.SelectedItem.ToString() == "None")
            {
                error += "Property Selection ";
            }

            if (ConditionSelectBox.SelectedItem.ToString() == "None")
            {
                error += "Condition Selection ";
            }

            // Commas are refused because the entry is stored as comma-separated fields; a value of
            // 5,6 would add an extra field and shift the function and output fields.
            if (ValueInputBox.Text == null || ValueInputBox.Text == String.Empty || ValueInputBox.Text == "" || ValueInputBox.Text.Contains(","))
            {
                error += "Value ";
            }

            if (FunctionSelectBox.SelectedItem.ToString() == "None")
            {
                error += "Function Selection ";
            }

            if (OutputSelectBox.SelectedItem.ToString() == "None")
            {
                error += "Output Selection ";
            }



            if (error != String.Empty)
            {
                // Example: with no actor and no value chosen, error is Actor Selection followed by
                // Value, and the message lists both.
                info = "Please ensure that you populate the following fields:\n\r\r" + error + "\n\r\rand try again";

                MessageBox.Show(info, "Logic Population Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                String actor = ActorSelectBox.SelectedItem.ToString();
                String property = PropertySelectBox.SelectedItem.ToString();
                String condition = ConditionSelectBox.SelectedItem.ToString();
                String value = ValueInputBox.Text;
                String function = FunctionSelectBox.SelectedItem.ToString();
                String output = OutputSelectBox.SelectedItem.ToString();

                // Example: actor Guard, property Trust, condition >=, value 5, function GoHub and
                // output Hub2 give Guard,Trust,>=,5,GoHub,Hub2. With the Combi1 prefix, the stored
                // entry has seven fields.
                String logic = actor + "," + property + "," + condition + "," + value + "," + function + "," + output;


                // Item target: appends to CurrentItem.Logic and writes that list back to the hub
                // item at WheelLoc, as the direct item methods do.
                if (WheelLoc != WheelLocation.hub)
                {

                    // Item Specific Logic
                    if (CurrentItem.Logic == null || CurrentItem.Logic.Count() == 0)
                    {
                        CurrentItem.Logic = new List<string>();
                    }


                    LogicListBox.Items.Add("Combi1," + logic);

                    CurrentItem.Logic.Add("Combi1," + logic);

                    // Update the actual item itself
                    int hubItemId = Game.ConvoManager.GetHubItemListIdFromWheelLocation(WheelLoc);

                    Debug.WriteLine("Updating Logic for Hub: " + Game.ConvoManager.CurrentConversationHub.HubName);

                    Game.ConvoManager.CurrentConversationHub.HubItems[hubItemId].Logic = CurrentItem.Logic;


                }
                else
                {
                    // Main Hub Condition
                    if (Game.ConvoManager.CurrentConversationHub.HubLogic == null || Game.ConvoManager.CurrentConversationHub.HubLogic.Count() == 0)
                    {
                        Game.ConvoManager.CurrentConversationHub.HubLogic = new List<string>();
                    }

                    LogicListBox.Items.Add("Combi1," + logic);

                    Game.ConvoManager.CurrentConversationHub.HubLogic.Add("Combi1," + logic);

                    Debug.WriteLine("Updating Logic for Hub: " + Game.ConvoManager.CurrentConversationHub.HubName);
                }

                // One save covers both the item branch and the hub branch.
                Game.ConvoManager.SaveAndReloadData();
            }
        }

        /// <summary>
        /// Property Logic: checks actor, property, operator and value, then stores Combi2 followed
        /// by those four fields. For example, Guard, Gold, += and 10 give Combi2,Guard,Gold,+=,10.
        /// Unlike Combi1, it has no function or output field.
        /// </summary>
        private void propertyLogicToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String info = String.Empty;
            String error = String.Empty;

            if (ActorSelectBox2.SelectedItem.ToString() == "None")
            {
                error += "Actor Selection ";
            }

            if (PropertySelectBox2.SelectedItem.ToString() == "None")
            {
                error += "Property Selection ";
            }

            if (ConditionSelectBox2.SelectedItem.ToString() == "None")
            {
                error += "Condition Selection ";
            }

            if (ValueInputBox2.Text == null || ValueInputBox2.Text == String.Empty || ValueInputBox2.Text == "" || ValueInputBox2.Text.Contains(","))
            {
                error += "Value ";
            }




            if (error != String.Empty)
            {
                info = "Please ensure that you populate the following fields:\n\r\r" + error + "\n\r\rand try again";

                MessageBox.Show(info, "Logic Population Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                String actor = ActorSelectBox2.SelectedItem.ToString();
                String property = PropertySelectBox2.SelectedItem.ToString();
                String condition = ConditionSelectBox2.SelectedItem.ToString();
                String value = ValueInputBox2.Text;

                String logic = actor + "," + property + "," + condition + "," + value;


                // CurrentItem.Logic is not null here, because ApplyItemLogic created the list if
                // it was null.
                if (WheelLoc != WheelLocation.hub)
                {
                    LogicListBox.Items.Add("Combi2," + logic);

                    CurrentItem.Logic.Add("Combi2," + logic);

                    // Update the actual item itself
                    int hubItemId = Game.ConvoManager.GetHubItemListIdFromWheelLocation(WheelLoc);

                    Debug.WriteLine("Updating Logic for Hub: " + Game.ConvoManager.CurrentConversationHub.HubName);

                    Game.ConvoManager.CurrentConversationHub.HubItems[hubItemId].Logic = CurrentItem.Logic;


                }
                else
                {
                    // Main Hub Condition
                    if (Game.ConvoManager.CurrentConversationHub.HubLogic == null || Game.ConvoManager.CurrentConversationHub.HubLogic.Count() == 0)
                    {
                        Game.ConvoManager.CurrentConversationHub.HubLogic = new List<string>();
                    }

                    LogicListBox.Items.Add("Combi2," + logic);

                    Game.ConvoManager.CurrentConversationHub.HubLogic.Add("Combi2," + logic);

                    Debug.WriteLine("Updating Logic for Hub: " + Game.ConvoManager.CurrentConversationHub.HubName);
                }

                Game.ConvoManager.SaveAndReloadData();
            }
        }

        /// <summary>
        /// Mirror of ActorSelectBox_SelectedValueChanged for the Property Logic group.
        /// </summary>
        private void ActorSelectBox2_SelectedValueChanged(object sender, EventArgs e)
        {
            if (PopulatingFields)
            {
                // Do nothing             
            }
            else
                PopulatePropertySelect2();
        }

        /// <summary>
        /// Runs on every close, whether from Ok, Cancel or the window's close box, and clears the
        /// owner's AddLogicDialog reference after checking each link in the chain for null.
        /// </summary>
        private void LogicConvoAuthor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Game.AuthoringTools != null
                && Game.AuthoringTools.DialogAuthor != null
                && Game.AuthoringTools.DialogAuthor.AddLogicDialog != null)
            {
                Game.AuthoringTools.DialogAuthor.AddLogicDialog = null;
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing managed resources, then lets the base
        /// form release its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires their events. The + buttons and the Direct
        /// Logic menu items share the same three click handlers, and the Combi Logic and Property
        /// Logic menu items run the two checked add paths. The actor and function boxes drive the
        /// boxes that depend on them through SelectedValueChanged, and Load and FormClosing are
        /// wired here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.LogicListBox = new System.Windows.Forms.ListBox();
            this.AddHubCondition = new System.Windows.Forms.Button();
            this.GoToBox = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.AddScreenCondition = new System.Windows.Forms.Button();
            this.ScreenSelectBox = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.AddConvoCondition = new System.Windows.Forms.Button();
            this.ConvoSelectBox = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ValueInputBox = new System.Windows.Forms.TextBox();
            this.OutputSelectBox = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.FunctionSelectBox = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.ConditionSelectBox = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.PropertySelectBox = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.ActorSelectBox = new System.Windows.Forms.ComboBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.PropertyLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.directLogicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToConversationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToHubToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CombiLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.propertyLogicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ValueInputBox2 = new System.Windows.Forms.TextBox();
            this.ConditionSelectBox2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PropertySelectBox2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ActorSelectBox2 = new System.Windows.Forms.ComboBox();
            this.AddExitButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // LogicListBox
            // 
            this.LogicListBox.FormattingEnabled = true;
            this.LogicListBox.Location = new System.Drawing.Point(12, 268);
            this.LogicListBox.Name = "LogicListBox";
            this.LogicListBox.ScrollAlwaysVisible = true;
            this.LogicListBox.Size = new System.Drawing.Size(368, 95);
            this.LogicListBox.TabIndex = 9;
            // 
            // AddHubCondition
            // 
            this.AddHubCondition.Location = new System.Drawing.Point(111, 112);
            this.AddHubCondition.Name = "AddHubCondition";
            this.AddHubCondition.Size = new System.Drawing.Size(23, 23);
            this.AddHubCondition.TabIndex = 22;
            this.AddHubCondition.Text = "+";
            this.AddHubCondition.UseVisualStyleBackColor = true;
            this.AddHubCondition.Click += new System.EventHandler(this.AddGoToButton_Click);
            // 
            // GoToBox
            // 
            this.GoToBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GoToBox.FormattingEnabled = true;
            this.GoToBox.Location = new System.Drawing.Point(11, 115);
            this.GoToBox.Name = "GoToBox";
            this.GoToBox.Size = new System.Drawing.Size(94, 21);
            this.GoToBox.TabIndex = 21;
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
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(305, 369);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 23;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(224, 369);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 24;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // AddScreenCondition
            // 
            this.AddScreenCondition.Location = new System.Drawing.Point(111, 31);
            this.AddScreenCondition.Name = "AddScreenCondition";
            this.AddScreenCondition.Size = new System.Drawing.Size(23, 23);
            this.AddScreenCondition.TabIndex = 27;
            this.AddScreenCondition.Text = "+";
            this.AddScreenCondition.UseVisualStyleBackColor = true;
            this.AddScreenCondition.Click += new System.EventHandler(this.GoToScreen_Click);
            // 
            // ScreenSelectBox
            // 
            this.ScreenSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScreenSelectBox.FormattingEnabled = true;
            this.ScreenSelectBox.Location = new System.Drawing.Point(11, 34);
            this.ScreenSelectBox.Name = "ScreenSelectBox";
            this.ScreenSelectBox.Size = new System.Drawing.Size(94, 21);
            this.ScreenSelectBox.TabIndex = 26;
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
            this.AddConvoCondition.Location = new System.Drawing.Point(111, 72);
            this.AddConvoCondition.Name = "AddConvoCondition";
            this.AddConvoCondition.Size = new System.Drawing.Size(23, 23);
            this.AddConvoCondition.TabIndex = 30;
            this.AddConvoCondition.Text = "+";
            this.AddConvoCondition.UseVisualStyleBackColor = true;
            this.AddConvoCondition.Click += new System.EventHandler(this.AddConvoCondition_Click);
            // 
            // ConvoSelectBox
            // 
            this.ConvoSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConvoSelectBox.FormattingEnabled = true;
            this.ConvoSelectBox.Location = new System.Drawing.Point(11, 75);
            this.ConvoSelectBox.Name = "ConvoSelectBox";
            this.ConvoSelectBox.Size = new System.Drawing.Size(94, 21);
            this.ConvoSelectBox.TabIndex = 29;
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.AddConvoCondition);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.ConvoSelectBox);
            this.groupBox1.Controls.Add(this.GoToBox);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.AddHubCondition);
            this.groupBox1.Controls.Add(this.AddScreenCondition);
            this.groupBox1.Controls.Add(this.ScreenSelectBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(146, 147);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Direct Actions";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ValueInputBox);
            this.groupBox2.Controls.Add(this.OutputSelectBox);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.FunctionSelectBox);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.ConditionSelectBox);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.PropertySelectBox);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.ActorSelectBox);
            this.groupBox2.Location = new System.Drawing.Point(12, 180);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(369, 82);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Combination Logic";
            // 
            // ValueInputBox
            // 
            this.ValueInputBox.Location = new System.Drawing.Point(12, 48);
            this.ValueInputBox.Name = "ValueInputBox";
            this.ValueInputBox.Size = new System.Drawing.Size(85, 20);
            this.ValueInputBox.TabIndex = 56;
            // 
            // OutputSelectBox
            // 
            this.OutputSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OutputSelectBox.FormattingEnabled = true;
            this.OutputSelectBox.Location = new System.Drawing.Point(265, 48);
            this.OutputSelectBox.Name = "OutputSelectBox";
            this.OutputSelectBox.Size = new System.Drawing.Size(85, 21);
            this.OutputSelectBox.TabIndex = 55;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(228, 51);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(33, 13);
            this.label18.TabIndex = 54;
            this.label18.Text = "value";
            // 
            // FunctionSelectBox
            // 
            this.FunctionSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FunctionSelectBox.FormattingEnabled = true;
            this.FunctionSelectBox.Location = new System.Drawing.Point(137, 48);
            this.FunctionSelectBox.Name = "FunctionSelectBox";
            this.FunctionSelectBox.Size = new System.Drawing.Size(85, 21);
            this.FunctionSelectBox.TabIndex = 53;
            this.FunctionSelectBox.SelectedValueChanged += new System.EventHandler(this.FunctionSelectBox_SelectedValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(320, 24);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(33, 13);
            this.label19.TabIndex = 52;
            this.label19.Text = "value";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(103, 51);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(28, 13);
            this.label20.TabIndex = 50;
            this.label20.Text = "then";
            // 
            // ConditionSelectBox
            // 
            this.ConditionSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConditionSelectBox.FormattingEnabled = true;
            this.ConditionSelectBox.Location = new System.Drawing.Point(277, 21);
            this.ConditionSelectBox.Name = "ConditionSelectBox";
            this.ConditionSelectBox.Size = new System.Drawing.Size(37, 21);
            this.ConditionSelectBox.TabIndex = 49;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(257, 24);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(14, 13);
            this.label21.TabIndex = 48;
            this.label21.Text = "is";
            // 
            // PropertySelectBox
            // 
            this.PropertySelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PropertySelectBox.FormattingEnabled = true;
            this.PropertySelectBox.Location = new System.Drawing.Point(166, 21);
            this.PropertySelectBox.Name = "PropertySelectBox";
            this.PropertySelectBox.Size = new System.Drawing.Size(85, 21);
            this.PropertySelectBox.TabIndex = 47;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(115, 24);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(45, 13);
            this.label22.TabIndex = 46;
            this.label22.Text = "property";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(15, 24);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(13, 13);
            this.label23.TabIndex = 45;
            this.label23.Text = "If";
            // 
            // ActorSelectBox
            // 
            this.ActorSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ActorSelectBox.FormattingEnabled = true;
            this.ActorSelectBox.Location = new System.Drawing.Point(27, 21);
            this.ActorSelectBox.Name = "ActorSelectBox";
            this.ActorSelectBox.Size = new System.Drawing.Size(85, 21);
            this.ActorSelectBox.TabIndex = 44;
            this.ActorSelectBox.SelectedValueChanged += new System.EventHandler(this.ActorSelectBox_SelectedValueChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PropertyLogic});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(394, 24);
            this.menuStrip1.TabIndex = 45;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // PropertyLogic
            // 
            this.PropertyLogic.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.directLogicToolStripMenuItem,
            this.CombiLogic,
            this.propertyLogicToolStripMenuItem});
            this.PropertyLogic.Name = "PropertyLogic";
            this.PropertyLogic.Size = new System.Drawing.Size(68, 20);
            this.PropertyLogic.Text = "Add New";
            // 
            // directLogicToolStripMenuItem
            // 
            this.directLogicToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.goToScreenToolStripMenuItem,
            this.goToConversationToolStripMenuItem,
            this.goToHubToolStripMenuItem});
            this.directLogicToolStripMenuItem.Name = "directLogicToolStripMenuItem";
            this.directLogicToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.directLogicToolStripMenuItem.Text = "Direct Logic";
            // 
            // goToScreenToolStripMenuItem
            // 
            this.goToScreenToolStripMenuItem.Name = "goToScreenToolStripMenuItem";
            this.goToScreenToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.goToScreenToolStripMenuItem.Text = "Go to Screen";
            this.goToScreenToolStripMenuItem.Click += new System.EventHandler(this.GoToScreen_Click);
            // 
            // goToConversationToolStripMenuItem
            // 
            this.goToConversationToolStripMenuItem.Name = "goToConversationToolStripMenuItem";
            this.goToConversationToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.goToConversationToolStripMenuItem.Text = "Go to Conversation";
            this.goToConversationToolStripMenuItem.Click += new System.EventHandler(this.AddConvoCondition_Click);
            // 
            // goToHubToolStripMenuItem
            // 
            this.goToHubToolStripMenuItem.Name = "goToHubToolStripMenuItem";
            this.goToHubToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.goToHubToolStripMenuItem.Text = "Go to Hub";
            this.goToHubToolStripMenuItem.Click += new System.EventHandler(this.AddGoToButton_Click);
            // 
            // CombiLogic
            // 
            this.CombiLogic.Name = "CombiLogic";
            this.CombiLogic.Size = new System.Drawing.Size(151, 22);
            this.CombiLogic.Text = "Combi Logic";
            this.CombiLogic.Click += new System.EventHandler(this.CombiLogic_Click);
            // 
            // propertyLogicToolStripMenuItem
            // 
            this.propertyLogicToolStripMenuItem.Name = "propertyLogicToolStripMenuItem";
            this.propertyLogicToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.propertyLogicToolStripMenuItem.Text = "Property Logic";
            this.propertyLogicToolStripMenuItem.Click += new System.EventHandler(this.propertyLogicToolStripMenuItem_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 369);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(23, 23);
            this.button1.TabIndex = 31;
            this.button1.Text = "+";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(41, 369);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(23, 23);
            this.button2.TabIndex = 46;
            this.button2.Text = "-";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.ValueInputBox2);
            this.groupBox3.Controls.Add(this.ConditionSelectBox2);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.PropertySelectBox2);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.ActorSelectBox2);
            this.groupBox3.Location = new System.Drawing.Point(166, 27);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(215, 112);
            this.groupBox3.TabIndex = 47;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Character Combi Logic Properties";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 58;
            this.label4.Text = "a value of";
            // 
            // ValueInputBox2
            // 
            this.ValueInputBox2.Location = new System.Drawing.Point(76, 87);
            this.ValueInputBox2.Name = "ValueInputBox2";
            this.ValueInputBox2.Size = new System.Drawing.Size(85, 20);
            this.ValueInputBox2.TabIndex = 57;
            // 
            // ConditionSelectBox2
            // 
            this.ConditionSelectBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConditionSelectBox2.FormattingEnabled = true;
            this.ConditionSelectBox2.Location = new System.Drawing.Point(134, 60);
            this.ConditionSelectBox2.Name = "ConditionSelectBox2";
            this.ConditionSelectBox2.Size = new System.Drawing.Size(63, 21);
            this.ConditionSelectBox2.TabIndex = 50;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(113, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 13);
            this.label3.TabIndex = 49;
            this.label3.Text = "by";
            // 
            // PropertySelectBox2
            // 
            this.PropertySelectBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PropertySelectBox2.FormattingEnabled = true;
            this.PropertySelectBox2.Location = new System.Drawing.Point(13, 60);
            this.PropertySelectBox2.Name = "PropertySelectBox2";
            this.PropertySelectBox2.Size = new System.Drawing.Size(94, 21);
            this.PropertySelectBox2.TabIndex = 48;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(158, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "property";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 46;
            this.label1.Text = "Update";
            // 
            // ActorSelectBox2
            // 
            this.ActorSelectBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ActorSelectBox2.FormattingEnabled = true;
            this.ActorSelectBox2.Location = new System.Drawing.Point(58, 34);
            this.ActorSelectBox2.Name = "ActorSelectBox2";
            this.ActorSelectBox2.Size = new System.Drawing.Size(94, 21);
            this.ActorSelectBox2.TabIndex = 27;
            this.ActorSelectBox2.SelectedValueChanged += new System.EventHandler(this.ActorSelectBox2_SelectedValueChanged);
            // 
            // AddExitButton
            // 
            this.AddExitButton.Location = new System.Drawing.Point(166, 151);
            this.AddExitButton.Name = "AddExitButton";
            this.AddExitButton.Size = new System.Drawing.Size(214, 23);
            this.AddExitButton.TabIndex = 48;
            this.AddExitButton.Text = "Add Conversation Exit";
            this.AddExitButton.UseVisualStyleBackColor = true;
            // 
            // LogicConvoAuthor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 401);
            this.Controls.Add(this.AddExitButton);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.LogicListBox);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "LogicConvoAuthor";
            this.Text = "Conversation Logic";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogicConvoAuthor_FormClosing);
            this.Load += new System.EventHandler(this.PropertyLogicConvoAuthor_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
