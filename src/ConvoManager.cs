namespace XNA_Engine_5_0_0
{
    using System;
    using System.Collections.Generic;
    using System.Speech.Synthesis;    
    using System.Diagnostics;
    using System.Linq;

    using System.Windows.Forms;

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Input;
    using System.IO;

    /// <summary>
    /// Loads conversation files for every supported language, tracks the current conversation and
    /// hub, and keeps the screen's hub-and-spoke items in step with hub changes.
    /// </summary>
    public class ConvoManager
    {
        /// <summary>
        /// Define a delegate 
        /// </summary>
        public delegate void ConvoChangedEventHandler(Conversation convo);        
        public event ConvoChangedEventHandler ConvoChangedEvent;
        
        /// <summary>
        /// Define a delegate for the event handler and set up the accessors for the hub
        /// </summary>
        public delegate void HubChangedEventHandler(ConversationHub hub);
        public event HubChangedEventHandler HubChangedEvent;

        private Game1 Game;
        private OverviewAuthor Overview;

        /// <summary>
        /// Path to CovoData.xml
        /// </summary>
        public string DataFileName = "Xml/CovoData.xml";
        
        /// <summary>
        /// The main data structure that contains ConversationData
        /// </summary>
        public ConversationData ConversationData;
        
        /// <summary>
        /// Dictionary which stores the Hub id and ConversationHub node
        /// </summary>

        public Dictionary<int, ConversationHub> ConversationHubIdDictionary;
        
        /// <summary>
        /// Dictionary which stores the Hub name and ConversationHub node
        /// The dictionary can be referneced by the platform specific hub/spoke id
        /// </summary>

        public Dictionary<string, ConversationHub> ConversationHubNameDictionary;
        
        /// <summary>
        /// Stores current element
        /// </summary>

        public Dictionary<WheelLocation, ScreenItem> CurrentElementDictionary;
        public ConversationHub BlankHub = new ConversationHub();

        /// <summary>
        /// The current time
        /// </summary>
        public TimeSpan StartTime;
        private Conversation currentConvo;
        private ConversationHub currentHub;
        private ConversationHub previousHub;

        /// <summary>
        /// Contains all of the Conversations with the key being the ConvoName.
        /// The dictionary is present for do-once instancing where lists are not required.
        /// </summary>
        public Dictionary<string, Conversation> ConversationDictionary;
        
        /// <summary>
        /// Dictionary containing current conversation hubs
        /// The dictionary is present for do-once instancing where lists are not required.
        /// </summary>
        public Dictionary<string, ConversationHub> CurrentConversationHubDictionary;
        
        /// <summary>
        /// Convo Updates as a public object!
        /// </summary>
        public Conversation CurrentConversation
        {
            get
            {
                return this.currentConvo;
            }

            set
            {
                // Raised on every assignment, including one that assigns the conversation already
                // current.
                this.currentConvo = value;

                if (this.ConvoChangedEvent != null)
                {
                    this.ConvoChangedEvent(value);
                }
            }
        }
        
        /// <summary>
        /// Hub Updates as a public object!
        /// </summary>
        public ConversationHub CurrentConversationHub
        {
            get
            {
                return this.currentHub;
            }

            // previousHub is updated before currentHub and before HubChangedEvent fires, so
            // handlers already see the hub being left in previousHub. Assigning the hub that is
            // already current makes previousHub equal to it, and DoDefaultLoadOfHub then treats
            // the load as a repeat and does not speak again.
            set
            {
                this.previousHub = this.currentHub;
                this.currentHub = value;

                if (this.HubChangedEvent != null)
                {
                    this.HubChangedEvent(value);
                }
            }
        }

        /// <summary>
        /// Used to store the hub name that applies to a pop up screen item
        /// </summary>
        private string entryHub;
        public string EntryHub
        {
            get { return this.entryHub; }
            set { this.entryHub = value; }
        }

        /// <summary>
        /// File Data Structure containing the text (other than original text) as defined since this class was first instanced
        /// As it's defined as a dictionary not a list its really worth checking language is defined first
        /// If its not, it'll serialize but the dictionary will be null and that will powersave the structure
        /// </summary>
        public Dictionary<string, ConversationData> ConvoDataDictionary;
        
        /// <summary>
        /// Timer used for build hub text with delay
        /// </summary>
        public System.Windows.Forms.Timer IncrementTimer;
        
        /// <summary>
        /// Stores the convo string used when a roll-over operation occurs
        /// </summary>
        public string ArcText = string.Empty;
        
        private bool LogicApplied = false;
        private bool HubLoaded = false;

        /// <summary>
        /// Internal structures used to store devices state
        /// </summary>
        private KeyboardState ks;
        private KeyboardState aks;
        private MouseState ms;
        private MouseState ams;        
        private GamePadState ps;
        private GamePadState aps;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Game"></param>
        public ConvoManager(Game1 Game)
        {
            this.Game = Game;
            this.DataFileName = "Xml/" + Game.ScenarioLocation + "/CovoData.xml";
            // Loads at construction, so ScenarioLocation, SupportedLanguages and ScenarioLanguage
            // must already be set on Game.
            this.InitialiseConversations();
        }

        /// <summary>
        /// Convo update
        /// </summary>
        /// <param name="gameTime"></param>
        public void Update(GameTime gameTime)
        {
            
        }

        /// <summary>
        /// Tests and loads the next hub or conversation depending on which is scheduled
        /// </summary>
        public void LoadNextHubOrConvo()
        {


            // While a custom script has InputOverride set nothing advances. An exception while
            // reading it is only logged, and the hub logic still runs.
            try
            {
                if (this.Game.CustomScript != null)
                {
                    if (this.Game.CustomScript.InputOverride)
                    {
                        return;
                    }
                }
            }
            catch (Exception exc)
            {
                Debug.WriteLine(exc.Message.ToString());
            }

            // Hub logic entries run in list order until ParseLogic returns false.
            if (this.CurrentConversationHub.HubLogic != null)
            {
                if (this.CurrentConversationHub.HubLogic.Count != 0)
                {
                    for (int i = 0; i < this.CurrentConversationHub.HubLogic.Count(); i++)
                    {
                        string prefix = this.CurrentConversationHub.HubLogic[i];
                        string[] logic = prefix.Split(',');

                        if (Game.TTS)
                        {
                            // Speech queued for the old hub is cancelled before any move.
                            Game.TTSManager.Reader.SpeakAsyncCancelAll();
                        }
                        if (logic.Count() < 1)
                        {
                            continue;
                        }
                        else
                        {
                            bool keepGoing = this.ParseLogic(logic);
                            if (!keepGoing)
                            {
                                return;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Takes on either 2 or 3 logic items and executes the correct command set,
        /// it's rather straight forward, as we only want to parse the same commands
        /// that can be ran for an element on the screen at present.
        /// </summary>
  
        private bool ParseLogic(string[] logic)
        {
            bool output = false;
            string firstValue = string.Empty;
            string secondValue = string.Empty;
            string thirdValue = string.Empty;

            // Two parts are command and target: "GoToHub,Ask" gives firstValue "GoToHub" and
            // thirdValue "Ask". Three parts add a middle value, as in "GoToConHub,Intro,Ask".
            if (logic.Count() == 2)
            {
                firstValue = logic[0];
                thirdValue = logic[1];
            }

            if (logic.Count() == 3)
            {
                firstValue = logic[0];
                secondValue = logic[1];
                thirdValue = logic[2];
            }

            switch (firstValue)
            {
                case "GoToHub":
                    // An unknown hub name gives -1, and indexing the hub list with -1 throws
                    // ArgumentOutOfRangeException to the caller.
                    int foundId = this.GetHubListIdFromName(thirdValue);
                    // Assigning raises HubChangedEvent, which redraws the wheel for the new hub
                    // before this returns.
                    this.CurrentConversationHub = this.CurrentConversation.ConversationHubs[foundId];
                    output = false; // Always return from any value above id == 0
                    break;

                case "GoToScreen":
                    // The screen name must be a key of ScreenNameDictionary, or this throws
                    // KeyNotFoundException.
                    int screenId = this.Game.ScreenManager.ScreenNameDictionary[thirdValue].ScreenID;
                    this.Game.ScreenManager.CurrentScreen = this.Game.ScreenManager.ScreenIdDictionary[screenId];
                    
                    if(Game.CustomScript != null)
                    {
                        Game.CustomScript.OverrideCamera(CurrentConversation.ConvoName, CurrentConversationHub.HubName);
                        Game.CustomScript.InPlay = true;
                    }
                    output = false; // Always return from any value above id == 0
                    break;

                case "GoToConvo":
                    int convoArrayId = this.GetConvoListIdFromName(thirdValue);
                    this.CurrentConversation = this.ConversationData.Conversations[convoArrayId];

                    try
                    {
                        // A missing or unmatched entry hub name reaches the catch through the -1
                        // index, and the first hub is used instead. A conversation with no hubs
                        // throws again from inside the catch.
                        CurrentConversationHub = CurrentConversation.ConversationHubs[this.GetHubListIdFromName(CurrentConversation.ConvoEntryHub)];
                    }
                    catch (Exception exc)
                    {
                        Debug.WriteLine(exc.Message.ToString());
                        this.CurrentConversationHub = this.CurrentConversation.ConversationHubs[0];
                        this.DoDefaultLoadOfHub();
                    }
                    output = false; // Always return from any value above id == 0
                    break;

                case "GoToConHub": // Go to a conversation and hub in one operation
                    // The conversation is assigned before the hub lookup because
                    // GetHubListIdFromName searches CurrentConversation.
                    int convoIndex = this.GetConvoListIdFromName(secondValue);
                    this.CurrentConversation = this.ConversationData.Conversations[convoIndex];
                    int hubIndex = this.GetHubListIdFromName(thirdValue);
                    this.CurrentConversationHub = CurrentConversation.ConversationHubs[hubIndex];
                    break;

                default: //unknown
                    break;
            }

            return output;
        }

        /// <summary>
        /// Returns to the previously loaded hub when it belongs to the current conversation
        /// </summary>
        public void LoadPrevHubORConvo()
        {
            try
            {
                if (this.Game.CustomScript != null && this.Game.CustomScript.InputOverride)
                {
                    return;
                }
            }
            catch (Exception exc)
            {
                Debug.WriteLine(exc.Message.ToString());
            }

            // Matching is by name only, so a previous hub from another conversation is ignored
            // unless the current conversation has a hub of the same name. Stepping back makes the
            // hub just left the new previousHub, so two calls in a row toggle between the same two
            // hubs.
            if (this.previousHub != null)
            {
                bool hubFound = false;
                foreach (ConversationHub hub in this.CurrentConversation.ConversationHubs)
                {
                    if (hub.HubName == this.previousHub.HubName)
                    {
                        hubFound = true;
                        break;
                    }
                }

                if (hubFound)
                {
                    int hubId = this.GetHubListIdFromName(this.previousHub.HubName);
                    this.CurrentConversationHub = this.CurrentConversation.ConversationHubs[hubId];
                }
                else
                {
                    Debug.WriteLine("Not yet implimented!!!");
                }
            }
        }

        /// <summary>
        /// Loads the conversations on construction
        /// </summary>
        public void InitialiseConversations()
        {
            this.LoadConversations();
        }

        /// <summary>
        /// Wires up the speech completed event of the text to speech reader
        /// </summary>
        public void InitialiseSpeechTrigger()
        {
            try
            {
                // Removing first keeps a single subscription however many times this runs.
                // Removing a handler that was never added does nothing.
                Game.TTSManager.Reader.SpeakCompleted -= new EventHandler<SpeakCompletedEventArgs>(this.Reader_SpeakCompleted);
            }
            catch (Exception exc)
            {
                Debug.WriteLine("Failed to remove instance... does it exist?");
                Debug.WriteLine(exc.Message.ToString());
            }

            Game.TTSManager.Reader.SpeakCompleted += new EventHandler<SpeakCompletedEventArgs>(this.Reader_SpeakCompleted);
        }

        private void Reader_SpeakCompleted(object sender, SpeakCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Populate dictionaries of all of the files containing conversation date for all language permutations
        /// </summary>
        private void LoadConvoDataAll()
        {
            string filePath = string.Empty;
            this.ConvoDataDictionary = new Dictionary<string, ConversationData>();
            foreach (string s in this.Game.SupportedLanguages)
            {
                // Language "en" with ScenarioLocation "Park" gives Xml\en\Park\CovoData.xml.
                // ConvoBuilder and ConvoCreate save to the same pattern.
                filePath = "Xml\\" + s + "\\" + this.Game.ScenarioLocation + "\\CovoData.xml";
                
                try
                {
                    this.ConvoDataDictionary.Add(s, DataManager.LoadPathStorage<ConversationData>(filePath));
                    Debug.WriteLine("Loaded Screens Data: " + s);
                }
                catch(Exception)
                {
                    Debug.WriteLine("Generated faux convo for: " + s);
                }
            }

            Debug.WriteLine("Loaded All Convo Data");
        }

        /// <summary>
        /// Used to execute events thast occur on a hub change
        /// </summary>
        /// <param name="con"></param>
        private void ConvoManager_ConvoChangedEvent(Conversation con)
        {
            
        }

        /// <summary>
        /// Used to mediate what happens when a hub change event is fired
        /// </summary>
        /// <param name="hub"></param>
        private void ConvoManager_HubChangedEvent(ConversationHub hub)
        {
            if (hub.HubTextIcon != null)
            {
                foreach (ScreenItem item in Game.ScreenManager.CurrentScreen.ItemData)
                {
                    if (item.name == "HubTextIcon")
                    {
                        item.IsVisible = true;
                        item.ShowImage = true;
                        Debug.WriteLine("Updating hub text icon");
                        

                        // Narrated, Spoken and Thought choose textures A, B and C. Any other value
                        // keeps the texture from the previous hub.
                        switch (hub.SpokenOrThought)
                        {
                            case "Narrated":
                                item.texture = item.textureA;
                                break;
                            case "Spoken":
                                item.texture = item.textureB;
                                break;
                            case "Thought":
                                item.texture = item.textureC;
                                break;
                            default:
                                break;
                        }

                        item.Position = hub.HubTextIcon.Position;
                        item.Scale = hub.HubTextIcon.Scale;
                    }                    
                }
            }
            else
            {
                foreach (ScreenItem item in Game.ScreenManager.CurrentScreen.ItemData)
                {
                    if (item.name == "HubTextIcon")
                    {
                        item.IsVisible = false;
                        item.ShowImage = false;
                    }
                }
            }

            this.DoDefaultLoadOfHub();
            this.CreateTempTabList();
        }


        /// <summary>
        /// Provides a list for use in programmatically establis'ing button focus in tab order
        /// </summary>
        public List<ScreenItem> TempTabList;
        /// <summary>
        /// Holds only visible buttons, in ItemData order. It must be rebuilt after each hub load
        /// because visibility changes per hub.
        /// </summary>
        public void CreateTempTabList()
        {
            TempTabList = new List<ScreenItem>();
            foreach (ScreenItem item in Game.ScreenManager.CurrentScreen.ItemData)
            {
                if (item.type == ElementType.Button)
                {
                    if (item.IsVisible)
                    {
                        TempTabList.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Establishes internal structures and assigns conversation and hub data if
        /// it exists or generates it if not.
        /// </summary>
        public void LoadConversations()
        {
            try
            {
                // Steps run in this order: reread every language file, rewire handlers, pick the
                // ScenarioLanguage data, build the name dictionaries, then choose the conversation
                // and hub. Any exception other than FileNotFoundException is only logged and
                // leaves whatever state was reached.
                this.LoadConvoDataAll();
                
                // Removing before adding keeps exactly one handler per event however often this
                // runs, for example from SaveAndReloadData or ConvoCreate. Removing a handler that
                // was never added does nothing.
                this.ConvoChangedEvent -= new ConvoChangedEventHandler(this.ConvoManager_ConvoChangedEvent);
                this.HubChangedEvent -= new HubChangedEventHandler(this.ConvoManager_HubChangedEvent);
                this.ConvoChangedEvent += new ConvoChangedEventHandler(this.ConvoManager_ConvoChangedEvent);
                this.HubChangedEvent += new HubChangedEventHandler(this.ConvoManager_HubChangedEvent);

                // If the scenario language's file failed to load it has no entry, and this throws
                // KeyNotFoundException into the general catch below.
                this.ConversationData = this.ConvoDataDictionary[this.Game.ScenarioLanguage];
                this.ConversationHubIdDictionary = new Dictionary<int, ConversationHub>();
                this.ConversationHubNameDictionary = new Dictionary<string, ConversationHub>();

                // Entry hub is imported from the conversation data
                this.EntryHub = this.ConversationData.EntryHub;

                // Conversation Manager Operations
                this.PopulateConversationDictionary();
                // AssignCurrentConversation only assigns when CurrentConversation is null. On a
                // reload the current conversation therefore stays the object from the earlier load
                // rather than the one just read, and the hub below behaves the same way.
                this.AssignCurrentConversation();

                // Conversation Hub Operations
                this.PopulateCurrentConversationHubDictionary();
                this.AssignCurrentConversationHub();

                Debug.WriteLine("Conversation data loaded");
                if (this.CurrentConversationHub != null)
                {
                    // Runs any logic attached to a hub item at WheelLocation.load.
                    this.ConvoUpdateCall(this.CurrentConversationHub.HubName, WheelLocation.load);
                }
                else
                {
                    Debug.WriteLine("ConvoHubNull");
                }
                Debug.WriteLine("------------------------------------");
                Debug.WriteLine("Conversation entry set to: " + this.CurrentConversationHub.HubName);
                if (this.CurrentConversationHub.HubItems != null)
                {
                    Debug.WriteLine(
                        "The hub contains: " + this.CurrentConversationHub.HubItems.Count() + " items");
                }
                else
                {
                    Debug.WriteLine("The hub contains: ZERO items!");
                }
                Debug.WriteLine("------------------------------------");
            }
            catch (FileNotFoundException exc)
            {
                Debug.WriteLine("Conversation data file not found error: " + exc.Message.ToString());
                this.GenerateDefaultConversationHub();
            }
            catch (Exception exc)
            {
                Debug.WriteLine("Convonment Load Error: " + exc.Message.ToString());
            }
        }        

        /// <summary>
        /// Populates the conversation dictionary
        /// </summary>
        private void PopulateConversationDictionary()
        {
            this.ConversationDictionary = new Dictionary<string, Conversation>();
            for (int i = 0; i < this.ConversationData.Conversations.Count(); i++)
            {
                // Dictionary.Add throws ArgumentException on a repeated ConvoName, which stops the
                // load, so names must be unique within one language.
                this.ConversationDictionary.Add(
                    this.ConversationData.Conversations[i].ConvoName, this.ConversationData.Conversations[i]);
            }
        }
        
        /// <summary>
        /// Sets current conversation or generates error
        /// </summary>
        private void AssignCurrentConversation()
        {
            // EntryConversation names a conversation, and a name with no match leaves
            // CurrentConversation null. Without an entry name the first conversation is used, and
            // an empty list throws.
            if (CurrentConversation == null && this.ConversationData.EntryConversation != null)
            {
                for (int i = 0; i < this.ConversationData.Conversations.Count(); i++)
                {
                    if (this.ConversationData.Conversations[i].ConvoName == this.ConversationData.EntryConversation)
                    {
                        this.CurrentConversation = this.ConversationData.Conversations[i];
                        return;
                    }
                }
            }
            else if (CurrentConversation == null && this.ConversationData.EntryConversation == null)
            {
                this.CurrentConversation = this.ConversationData.Conversations[0];
            }
            else if (CurrentConversation != null)
            {
                Debug.WriteLine(" Assign Conversation Failed");
            }
        }

        /// <summary>
        /// Populates the conversation hub dictionary current
        /// </summary>
        private void PopulateCurrentConversationHubDictionary()
        {
            this.CurrentConversationHubDictionary = new Dictionary<string, ConversationHub>();
            for (int i = 0; i < this.CurrentConversation.ConversationHubs.Count(); i++)
            {
                // Hub names must be unique within a conversation, or Add throws ArgumentException.
                this.CurrentConversationHubDictionary.Add(
                    this.CurrentConversation.ConversationHubs[i].HubName, this.CurrentConversation.ConversationHubs[i]);
            }
        }

        /// <summary>
        /// Assigns conversation hub or generate error
        /// </summary>
        private void AssignCurrentConversationHub()
        {
            // An entry hub name with no matching hub leaves the hub unset. A null entry hub falls
            // back to the first hub, and a conversation with no hubs only logs.
            if (CurrentConversationHub == null && CurrentConversation.ConvoEntryHub != null)
            {
                for (int i = 0; i < this.CurrentConversation.ConversationHubs.Count(); i++)
                {
                    if (this.CurrentConversation.ConversationHubs[i].HubName == this.CurrentConversation.ConvoEntryHub)
                    {
                        this.CurrentConversationHub = this.CurrentConversation.ConversationHubs[i];
                        return;
                    }
                }
            }
            else if (CurrentConversationHub == null && CurrentConversation.ConvoEntryHub == null)
            {
                if (this.CurrentConversation.ConversationHubs.Count != 0)
                {
                    this.CurrentConversationHub = this.CurrentConversation.ConversationHubs[0];
                }
                else
                {
                    Debug.WriteLine("Please create a new hub!");
                }
            }
            else if (CurrentConversationHub != null)
            {
                Debug.WriteLine(" Assign Conversation Hub Failed");
            }
        }

        /// <summary>
        /// Get's the screen items for the platform object at designated screen positions
        /// from the current objects dictionary lookups
        /// </summary>
        /// 
        private void GetCurrentHubElements()
        {
            // Add throws ArgumentException if two hub items share a WheelLocation.
            this.CurrentElementDictionary = new Dictionary<WheelLocation, ScreenItem>();
            HubAndSpoke HS = this.Game.ScreenManager.CurrentScreen.HubAndSpoke;
            foreach (HubItem item in this.CurrentConversationHub.HubItems)
            {
                this.CurrentElementDictionary.Add(item.WheelLocation, new ScreenItem());
            }
        }

        /// <summary>
        /// Generates a default conversation hub with some faux item objects
        /// </summary>
        public void GenerateDefaultConversationHub()
        {
            this.LoadConversations();
        }

        /// <summary>
        /// Hide the hub
        /// </summary>
        private void HideHub()
        {
            // Top text is left as is. A screen without HubAndSpoke throws here, and
            // DoDefaultLoadOfHub catches that.
            string TL = this.Game.ScreenManager.CurrentScreen.HubAndSpoke.TopLeft;
            string ML = this.Game.ScreenManager.CurrentScreen.HubAndSpoke.MidLeft;
            string BL = this.Game.ScreenManager.CurrentScreen.HubAndSpoke.BotLeft;
            string TR = this.Game.ScreenManager.CurrentScreen.HubAndSpoke.TopRight;
            string MR = this.Game.ScreenManager.CurrentScreen.HubAndSpoke.MidRight;
            string BR = this.Game.ScreenManager.CurrentScreen.HubAndSpoke.BotRight;
            string BT = this.Game.ScreenManager.CurrentScreen.HubAndSpoke.BotText;

            foreach (ScreenItem item in this.Game.ScreenManager.CurrentScreen.ItemData)
            {
                if (item.name == TL)
                {
                    item.IsVisible = false;
                }
                if (item.name == ML)
                {
                    item.IsVisible = false;
                }
                if (item.name == BL)
                {
                    item.IsVisible = false;
                }
                if (item.name == TR)
                {
                    item.IsVisible = false;
                }
                if (item.name == MR)
                {
                    item.IsVisible = false;
                }
                if (item.name == BR)
                {
                    item.IsVisible = false;
                }
                if (item.name == BT)
                {
                    item.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Always called when and only when a hub load needs to proceed without applying any logic																			  
        /// </summary>
        public void DoDefaultLoadOfHub()
        {
            // Reset first and set true only once the spokes are filled, so a load that hides the
            // hub leaves it false.
            HubLoaded = false;

            // Copied before the empty-hub check so a hub without spokes still shows its entry
            // text. A null EntryText leaves the previous hub's text on screen.
            if (CurrentConversationHub.EntryText != null)
            {
                foreach (ScreenItem item in this.Game.ScreenManager.CurrentScreen.ItemData)
                {
                    if (item.name == this.Game.ScreenManager.CurrentScreen.HubAndSpoke.TopText)
                    {
                        item.text = CurrentConversationHub.EntryText;

                    }
                }
            }

            // A hub with neither items nor logic hides the wheel. A hub with logic but no items
            // still takes the else branch, where every spoke ends up hidden because no location
            // flag gets set.
            if ((this.CurrentConversationHub.HubItems == null || this.CurrentConversationHub.HubItems.Count < 1) &&
                  (this.CurrentConversationHub.HubLogic == null || this.CurrentConversationHub.HubLogic.Count < 1))
            {
                try
                {
                    this.HideHub();
                }
                catch
                {
                    // Ignore as the screen doesn't support this capability!
                }
            }
            else
            {
                // start clearing down any text that maybe 
                // on the screen from the last load
                bool TR = false;
                bool MR = false;
                bool BR = false;
                bool TL = false;
                bool ML = false;
                bool BL = false;
                bool BT = false;

                // handle both legacy where buttons might not be part of a conversation
                // and where, in mixed environment they are...
                if (this.CurrentConversationHub.HubItems != null)
                {
                    // A spoke is shown only when some HubItem occupies its location. Duplicates at
                    // one location just set the same flag.
                    foreach (HubItem item in this.CurrentConversationHub.HubItems)
                    {
                        if (item.WheelLocation == WheelLocation.TR)
                        {
                            TR = true;
                        }

                        if (item.WheelLocation == WheelLocation.MR)
                        {
                            MR = true;
                        }

                        if (item.WheelLocation == WheelLocation.BR)
                        {
                            BR = true;
                        }

                        if (item.WheelLocation == WheelLocation.TL)
                        {
                            TL = true;
                        }

                        if (item.WheelLocation == WheelLocation.ML)
                        {
                            ML = true;
                        }

                        if (item.WheelLocation == WheelLocation.BL)
                        {
                            BL = true;
                        }
                    }
                }

                if (CurrentConversationHub.RollOverVisibilityBT)
                {
                    BT = true;
                }

                // Apply the buttons that should be visble for a load
                string TLname = this.Game.ScreenManager.CurrentScreen.HubAndSpoke.TopLeft;
                string MLname = this.Game.ScreenManager.CurrentScreen.HubAndSpoke.MidLeft;
                string BLname = this.Game.ScreenManager.CurrentScreen.HubAndSpoke.BotLeft;
                string TRname = this.Game.ScreenManager.CurrentScreen.HubAndSpoke.TopRight;
                string MRname = this.Game.ScreenManager.CurrentScreen.HubAndSpoke.MidRight;
                string BRname = this.Game.ScreenManager.CurrentScreen.HubAndSpoke.BotRight;
                string BTname = this.Game.ScreenManager.CurrentScreen.HubAndSpoke.BotText;

                // Items are matched by the names HubAndSpoke gives each slot, and items with other
                // names are left untouched.
                foreach (ScreenItem item in this.Game.ScreenManager.CurrentScreen.ItemData)
                {
                    if (item.name == TLname)
                    {
                        item.IsVisible = TL;
                    }
                    if (item.name == MLname)
                    {
                        item.IsVisible = ML;
                    }
                    if (item.name == BLname)
                    {
                        item.IsVisible = BL;
                    }
                    if (item.name == TRname)
                    {
                        item.IsVisible = TR;
                    }
                    if (item.name == MRname)
                    {
                        item.IsVisible = MR;
                    }
                    if (item.name == BRname)
                    {
                        item.IsVisible = BR;
                    }
                    if (item.name == BTname)
                    {
                        item.IsVisible = BT;
                    }
                }

                if (CurrentConversationHub.HubItems != null)
                {
                    foreach (HubItem item in this.CurrentConversationHub.HubItems)
                    {
                        // Each HubItem keeps a reference in item.Item to the button that displays
                        // it. An item whose slot name matches no screen item keeps its old
                        // reference.
                        foreach (ScreenItem screenItem in this.Game.ScreenManager.CurrentScreen.ItemData)
                        {
                            if (item.WheelLocation == WheelLocation.TL && screenItem.name == this.Game.ScreenManager.CurrentScreen.HubAndSpoke.TopLeft)
                            {
                                screenItem.text = item.Paraphrase;
                                item.Item = screenItem;
                            }

                            if (item.WheelLocation == WheelLocation.ML && screenItem.name == this.Game.ScreenManager.CurrentScreen.HubAndSpoke.MidLeft)
                            {
                                screenItem.text = item.Paraphrase;
                                item.Item = screenItem;
                            }

                            if (item.WheelLocation == WheelLocation.BL && screenItem.name == this.Game.ScreenManager.CurrentScreen.HubAndSpoke.BotLeft)
                            {
                                screenItem.text = item.Paraphrase;
                                item.Item = screenItem;
                            }

                            if (item.WheelLocation == WheelLocation.TR && screenItem.name == this.Game.ScreenManager.CurrentScreen.HubAndSpoke.TopRight)
                            {
                                screenItem.text = item.Paraphrase;
                                item.Item = screenItem;
                            }

                            if (item.WheelLocation == WheelLocation.MR && screenItem.name == this.Game.ScreenManager.CurrentScreen.HubAndSpoke.MidRight)
                            {
                                screenItem.text = item.Paraphrase;
                                item.Item = screenItem;
                            }

                            if (item.WheelLocation == WheelLocation.BR && screenItem.name == this.Game.ScreenManager.CurrentScreen.HubAndSpoke.BotRight)
                            {
                                screenItem.text = item.Paraphrase;
                                item.Item = screenItem;
                            }
                        }
                    }
                }
                
                // update top text of screen....
                foreach (ScreenItem item in this.Game.ScreenManager.CurrentScreen.ItemData)
                {
                    if (item.name == this.Game.ScreenManager.CurrentScreen.HubAndSpoke.TopText)
                    {
                        if (CurrentConversationHub.EntryText != null && CurrentConversationHub.EntryText != string.Empty)
                        {
                            item.text = CurrentConversationHub.EntryText;
                        }
                        else
                        {
                            Debug.WriteLine("Handle empty text here!");
                        }
                    }
                }

                this.HubLoaded = true;

                if (Game.TTS && Game.TTSManager != null)
                {
                    // previousHub already holds the hub just left. Text is spoken once per change
                    // of hub name, and reloading the same hub stays silent.
                    if (this.previousHub == null || CurrentConversationHub.HubName != this.previousHub.HubName)
                    {
                        Debug.WriteLine("TTS for hub: " + this.CurrentConversationHub.HubName);
                        
                        foreach (ScreenItem item in this.Game.ScreenManager.CurrentScreen.ItemData)
                        {
                            if (item.name == this.Game.ScreenManager.CurrentScreen.HubAndSpoke.TopText)
                            {
                                if (CurrentConversationHub.EntryText != null && CurrentConversationHub.EntryText != string.Empty)
                                {
                                    Game.TTSManager.PlayTextToSpeech(item.text);
                                }
                            }
                        }
                    }
                    else
                    {
                        Debug.WriteLine("Duplicate hub load call?");
                    }
                }
                else
                {
                    // Handle the timer builder delay
                    this.StartIncrementTimer();
                }
            }
        }

        /// <summary>
        /// Called when an automated roll-over or arrow-over occurs
        /// </summary>
        public void RollOverConvoText()
        {
            bool TL = !this.CurrentConversationHub.RollOverVisibilityBT;
            bool BL = false;

            if (ArcText != null)
            {
                foreach (ScreenItem item in this.Game.ScreenManager.CurrentScreen.ItemData)
                {
                    if (item.name == this.Game.ScreenManager.CurrentScreen.HubAndSpoke.BotText)
                    {
                        item.text = ArcText;
                    }
                }
            }

            if (CurrentConversationHub.EntryText != null)
            {
                ArcText = CurrentConversationHub.EntryText;
            }
        }


        /// <summary>
        /// Used an entry point when the user want to create and load a named hub - not utilised
        /// </summary>
        /// <param name="id"></param>
        public void LoadNamedHub(string id)
        {
            HubItem hubItem = new HubItem();

            // The id "load" skips the update. Any other id copies the current hub's entry text
            // into the top text item.
            if (id !="load")
            {
                foreach (ScreenItem item in this.Game.ScreenManager.CurrentScreen.ItemData)
                {
                    if (item.name == this.Game.ScreenManager.CurrentScreen.HubAndSpoke.TopText)
                    {
                        if (CurrentConversationHub.EntryText != null)
                        {
                            item.text = CurrentConversationHub.EntryText;
                        }
                        else
                        {
                            Debug.WriteLine("Entry Text = null");
                        }
                    }
                }
            }
        }

		/// <summary>
        /// Applies the logic rule-sets this is an early baked version and the hub item logic
        /// has been bulked out but the current logic uses the logic string array as
        /// property 1:2:3,
        /// with :,property 1, the command to be interpretted, property 2, the condition
        /// defaults to initial, and property 3, defaults to the next or current Conversation
        /// although if add in the property names more definitively this won't be necessary
        /// you can embed whatever you want into the logic form as a set of fields...
        /// </summary>
        private bool ApplyLogicForItem(string[] logic, WheelLocation loc)
        {
            bool output = true;

            Debug.WriteLine("-------------------------------------------");
            Debug.WriteLine("Logic Count: " + logic.Length.ToString());

            string var = string.Empty;
            string firstValue = string.Empty;
            string secondValue = string.Empty;
            string thirdValue = string.Empty;

            string method = string.Empty;
            string conditional = string.Empty;
            string instruction = string.Empty;

            // In the two-part form the condition defaults to the current conversation name.
            if (logic.Length == 2)
            {
                var = logic[0];
                method = logic[0];
                instruction = logic[1];
                conditional = CurrentConversation.ConvoName;
            }

            if (logic.Length == 3)
            {
                var = logic[0];
                method = logic[0];
                conditional = logic[1];
                instruction = logic[2];
            }

            switch (var)
            {
                case "GoToHub":
                    int hubId = this.GetHubListIdFromName(instruction);
                    this.CurrentConversationHub = this.CurrentConversation.ConversationHubs[hubId];
                    output = false; // Always return from any value above id == 0
                    break;

                case "GoToScreen":
                    Debug.WriteLine("Loading Screen: " + instruction);
                    int screenId = this.Game.ScreenManager.ScreenNameDictionary[instruction].ScreenID;
                    this.Game.ScreenManager.CurrentScreen = this.Game.ScreenManager.ScreenIdDictionary[screenId];

                    if (Game.CustomScript != null)
                    {
                        Game.CustomScript.OverrideCamera(CurrentConversation.ConvoName, CurrentConversationHub.HubName);
                        Game.CustomScript.InPlay = true;
                    }

                    // The increment timer is torn down on a screen change so a pending tick does
                    // not run hub logic after the screen has changed.
                    if (IncrementTimer != null)
                    {
                        try
                        {
                            IncrementTimer.Stop();
                            IncrementTimer.Tick -= IncrementTimer_Tick;
                            IncrementTimer = null;
                        }
                        catch
                        {
                            Debug.WriteLine("Failed to kill timer");
                        }                        
                    }

                    if (Game.settings.ScenarioID == 2)
                    {
                        if (instruction == "GamePlay")
                        {
                            Game.CustomScript.SittingHack();
                        }                        
                    }

                    output = false; // Always return from any value above id == 0
                    break;

                case "GoToConvo":
                    Debug.WriteLine("Loading Convo: " + instruction);
                    int convoArrayId = this.GetConvoListIdFromName(instruction);
                    this.CurrentConversation = this.ConversationData.Conversations[convoArrayId];
                    try
                    {
                        // The fallback to the first hub relies on the setter's HubChangedEvent for
                        // the redraw.
                        CurrentConversationHub = CurrentConversation.ConversationHubs[this.GetHubListIdFromName(CurrentConversation.ConvoEntryHub)];
                    }
                    catch (Exception exc)
                    {
                        Debug.WriteLine(exc.Message.ToString());
                        this.CurrentConversationHub = this.CurrentConversation.ConversationHubs[0];
                    }
                    output = false; // Always return from any value above id == 0
                    break;

                case "ExitConvo":
                    break;

                default: //unknown
                    break;
            }

            return output;
        }


        /// <summary>
        /// When Called from our many conversations, this returns the value of the last hub
        /// update (which we track fron now on) to a second permition.
        /// </summary>
        /// <param name="id"></param>
        public void ConvoUpdateCall(string id, WheelLocation loc)
        {
            HubItem getcurritem = new HubItem();
            if (CurrentConversationHub != null)
            {
                if (CurrentConversationHub.HubItems == null)
                {
                    Debug.WriteLine("CurrentConversationHub items are null");
                    loc = WheelLocation.load;
                }
                else
                {
                    foreach (HubItem item in this.CurrentConversationHub.HubItems)
                    {
                        if (item.WheelLocation == loc)
                        {
                            getcurritem = item;
                            break;
                        }
                    }
                }
            }
            else
            {
                Debug.WriteLine("CurrentHubNull - Update Call");
            }

            if (loc == WheelLocation.load)
            {
                // The purpose of this is to stop default logic lock-down when
                // a normal load is required - logic used when only text needs loading
                // to load visible buttons and audio and multiple wheel operations
                // apply subsequent logic, used when you might want a single button or to apply text
                // to a button that might also have icons or speech attached.
                Debug.WriteLine("Skip Logic for load?");
            }

            string[] logicArray;            

            if ((getcurritem.Logic != null) && (getcurritem.Logic.Count() > 0))
            {
                foreach (string prefix in getcurritem.Logic)
                {
                    logicArray = prefix.Split(',');
                    // An entry needs a comma here, so a lone command is skipped, unlike in the
                    // hub-logic loops.
                    if (logicArray.Count() > 1)
                    {
                        Debug.WriteLine("Applying Logic: " + prefix);
                        if (!this.ApplyLogicForItem(logicArray, loc))
                        {
                            break;
                        }
                        Debug.WriteLine("Logic applied: " + this.CurrentConversationHub.HubName);
                    }
                }
            }
            else
            {
                Debug.WriteLine("Applying Logic Fail - There is no logic to apply");
            }

            Debug.WriteLine("Convo Update and/or selection: " + id);
            Debug.WriteLine("--------------------------------------");
            Debug.WriteLine("Hub changed to: " + CurrentConversationHub.HubName);
            Debug.WriteLine("--------------------------------------");

            if (Game.AuthoringTools != null)
            {
                if (Game.AuthoringTools.DialogAuthor != null)
                {
                    // Keeps the authoring window's hub box on the hub that is current after the
                    // logic ran.
                    Game.AuthoringTools.DialogAuthor.SelectCurrentHubBox.SelectedItem = Game.ConvoManager.CurrentConversationHub.HubName;
                }
            }
        }

        /// <summary>
        /// Used to remove any existing timer and its tick events
        /// </summary>
        public void StartIncrementTimer()
        {
            Debug.WriteLine("Removing existing timmer instances: " + CurrentConversationHub.HubName);

            // Stopping and unhooking the timer before dropping the reference keeps an abandoned
            // timer from ever calling IncrementTimer_Tick.
            if (IncrementTimer != null)
            {
                IncrementTimer.Stop();
                IncrementTimer.Tick -= IncrementTimer_Tick;
                IncrementTimer = null;
            }
            
            if (CurrentConversationHub.Increment == "Automatic")
            {
                if (Game.AuthoringMode == true)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Used to build the hub text on a timer and fire a window-load events - once!
        /// default from load - this has been deprecated to only work during loadTime
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void IncrementTimer_Tick(object sender, EventArgs e)
        {
            // The timer is torn down before any logic runs, so the tick fires once per timer even
            // when the logic below changes hub.
            if (IncrementTimer != null)
            {
                Debug.WriteLine("Killing timer for hub: " + CurrentConversationHub.HubName);
                IncrementTimer.Stop();
                IncrementTimer.Tick -= IncrementTimer_Tick;
                IncrementTimer = null;                
            }
            
            // In authoring mode the tick only removes the timer, and no hub logic runs.
            if (this.Game.AuthoringMode == true)
            {               
            }
            else
            {
                if (CurrentConversationHub.HubLogic == null || CurrentConversationHub.HubLogic.Count() == 0)
                {
                    Debug.WriteLine("Missing Logic Condition");
                }
                else
                {                    
                    if ((this.CurrentConversationHub.HubLogic != null) && (this.CurrentConversationHub.HubLogic.Count() > 0))
                    {
                        // Hub logic runs with WheelLocation.hub in list order and stops at the
                        // first navigation command.
                        for (int i = 0; i < this.CurrentConversationHub.HubLogic.Count(); i++)
                        {
                            string prefix = this.CurrentConversationHub.HubLogic[i];

                            string[] logicArray;
                            logicArray = prefix.Split(',');
                            if (logicArray.Count() < 1)
                            {
                                continue;
                            }
                            else
                            {
                                Debug.WriteLine("Applying Logic: " + prefix);
                                if (!this.ApplyLogicForItem(logicArray, WheelLocation.hub))
                                {
                                    Debug.WriteLine("Applying Logic Fail?");
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        Debug.WriteLine("Applying Logic Fail - There is no logic to apply");
                    }
                }


                // Checked after the logic ran, so a GoToScreen above decides whether the author
                // view is synced.
                if (this.Game.ScreenManager.CurrentScreen.Name == "HUD")
                {                    
                    Debug.WriteLine("--------------------------------------");
                    Debug.WriteLine("Hub changed to: " + CurrentConversationHub.HubName);
                    Debug.WriteLine("--------------------------------------");

                    if (Game.AuthoringTools != null)
                    {
                        if (Game.AuthoringTools.DialogAuthor != null)
                        {
                            Game.AuthoringTools.DialogAuthor.SelectCurrentHubBox.SelectedItem = Game.ConvoManager.CurrentConversationHub.HubName;
                        }
                    }
                }

                try
                {
                    // A failure to reposition the player is logged, and the tick still completes.
                    this.Game.EnviroManager.SetPlayerTempLocRot();
                }
                catch
                {
                    Debug.WriteLine("Cannot relocate model");
                }
            }
        }

        /// <summary>
        /// Returns the id of an element in the hub set
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private int GetHubListIdFromName(string name)
        {
            int output = -1;
            for (int i = 0; i < this.CurrentConversation.ConversationHubs.Count(); i++)
            {
                if (this.CurrentConversation.ConversationHubs[i].HubName == name)
                {
                    output = i;
                    break;
                }
            }

            if (output == -1)
            {
                Debug.WriteLine("Error");
            }

            return output;
        }

        /// <summary>
        /// Returns the id of a conerversation by one of the names in the containing element
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public int GetConvoListIdFromName(string name)
        {

            int output = -1;
            for (int i = 0; i < this.ConversationData.Conversations.Count(); i++)
            {
                Debug.WriteLine("ConvoName: " + this.ConversationData.Conversations[i].ConvoName);
                if (this.ConversationData.Conversations[i].ConvoName == name)
                {
                    output = i;
                    break;
                }
            }

            if (output == -1)
            {
                Debug.WriteLine("Error");
            }

            return output;
        }

        /// <summary>
        /// Uses the internal hub structure to return the element at the 
        /// particular locaton around the wheel - HubItems
        /// </summary>
        /// <param name="WL"></param>
        /// <returns></returns>
        public HubItem GetHubItemFromWheelLocation(WheelLocation WL)
        {
            HubItem output = new HubItem();
            output.WheelLocation = WheelLocation.None;

            foreach (HubItem item in Game.ConvoManager.CurrentConversationHub.HubItems)
            {
                if (item.WheelLocation == WL)
                {
                    output = item;
                    break;
                }
            }

            if (output.WheelLocation == WheelLocation.None)
            {
                Debug.WriteLine("Error");
            }

            return output;
        }

        public int GetHubItemListIdFromWheelLocation(WheelLocation loc)
        {
            int output = -1;

            for (int i = 0; i < this.CurrentConversationHub.HubItems.Count(); i++)
            {
                if (this.CurrentConversationHub.HubItems[i].WheelLocation == loc)
                {
                    output = i;
                    break;
                }
            }

            if (output == -1)
            {
                Debug.WriteLine("Error");
            }

            return output;
        }

        /// <summary>
        /// Used to get a logic item by the name of the ScreenItem from the
        /// collection of items in the hub.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="loc"></param>
        /// <returns></returns>
        public int GetLogicListIdFromNameAndLoc(string name, WheelLocation loc)
        {
            int output = -1;

            // With no item at loc this is -1, and the indexing below throws.
            int locationId = this.GetHubItemListIdFromWheelLocation(loc);

            // Compares the whole logic string, so "GoToHub,Ask" matches only that exact text.
            for (int i = 0; i < this.CurrentConversationHub.HubItems[locationId].Logic.Count(); i++)
            {
                if (this.CurrentConversationHub.HubItems[locationId].Logic[i] == name)
                {
                    output = i;
                    break;
                }
            }

            if (output == -1)
            {
                Debug.WriteLine("Error");
            }

            return output;
        }

        /// <summary>
        /// Returns the array index id from the Hub id given as a string
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public int GetHubIdFromHubName(string name)
        {
            int output = -1;

            for (int i = 0; i < Game.ConvoManager.CurrentConversation.ConversationHubs.Count(); i++)
            {
                if (Game.ConvoManager.CurrentConversation.ConversationHubs[i].HubName == name)
                {
                    output = i;
                    break;
                }
            }

            if (output == -1)
            {
                Debug.WriteLine("Error");
            }

            return output;
        }


        /// <summary>
        /// Copies the current conversation back into the data, saves it and reloads it
        /// </summary>

        public void SaveAndReloadData()
        {
            // Matched by ConvoName, so the first conversation with the current name receives the
            // copy. With no match nothing is copied and the file is saved as it is.
            for (int i = 0; i < Game.ConvoManager.ConversationData.Conversations.Count(); i++)
            {
                if (Game.ConvoManager.ConversationData.Conversations[i].ConvoName == Game.ConvoManager.CurrentConversation.ConvoName)
                {
                    Game.ConvoManager.ConversationData.Conversations[i].ConversationActors = Game.ConvoManager.CurrentConversation.ConversationActors;
                    Game.ConvoManager.ConversationData.Conversations[i].ConversationHubs = Game.ConvoManager.CurrentConversation.ConversationHubs;
                    Game.ConvoManager.ConversationData.Conversations[i].ConvoEntryHub = Game.ConvoManager.CurrentConversation.ConvoEntryHub;
                    Game.ConvoManager.ConversationData.Conversations[i].ConvoId = Game.ConvoManager.CurrentConversation.ConvoId;
                    Game.ConvoManager.ConversationData.Conversations[i].ConversationScreen = Game.ConvoManager.CurrentConversation.ConversationScreen;

                    break;
                }
            }


            // Saving must come before loading, because LoadConversations rereads the files and
            // would otherwise discard the edit.
            SaveConversationData();
            LoadConversations();

            try
            {
                // LoadConversations keeps an already-set hub, so the reload fires no
                // HubChangedEvent and the wheel is redrawn here instead.
                this.DoDefaultLoadOfHub();
            }
            catch (Exception)
            {
                Debug.WriteLine("Reload Hack error");
            }

        }

        /// <summary>
        /// Saves the data at runtime
        /// </summary>
        public void SaveConversationData()
        {
            // Writes only the scenario language's file, and the other languages keep what is on
            // disk.
            string filePath = "Xml\\" + Game.ScenarioLanguage + "\\" + Game.ScenarioLocation + "\\CovoData.xml";
            DataManager.SavePathStorage<ConversationData>(ConversationData, filePath);
        }
    }
}
