/*
 * Loads screen definitions for each supported language from XML, keeps lookups of screens by id
 * and by name plus a texture cache, and each frame turns mouse, keyboard and gamepad input into
 * highlighting, selection, tab navigation, typing and pause toggles on the current screen.
 * Construction runs ResetScreenManager, which loads fonts, then each supported language's data,
 * then picks the scenario language's set and builds the lookups, tab orders and textures;
 * InitialiseScreens must come after that, since it reads EntryScreen and ScreenIdDictionary.
 * Setting CurrentScreen, SelectedItem or IsPaused raises an event, and the manager subscribes its
 * own handlers, so a screen change selects a start item and sets the environment and camera, and
 * pausing swaps between the pause screen and the screen before it. Update finds fresh presses by
 * comparing this frame's input with the states stored at the end of the previous frame, and
 * PerformSelection then runs an item's screen jump and its named function.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Windows.Forms;
using Keys = Microsoft.Xna.Framework.Input.Keys;
using ButtonState = Microsoft.Xna.Framework.Input.ButtonState;


namespace XNA_Engine_5_0_0
{
    /// <summary>
    /// Holds the loaded screen data, the current and previous screen, the selected item and the
    /// pause state for one Game1, which the constructor binds it to and which supplies language,
    /// scenario location, content, graphics device and the other managers.
    /// </summary>
    public class ScreenManager
	{
        /// <summary>
        /// Keyed by language name and filled by LoadScreenDataAll; a language whose file could not
        /// be loaded holds the generated default data, which is also written to that language's
        /// path.
        /// </summary>
        public Dictionary<string, ScreenData> ScreenDataDictionary;
        /// <summary>
        /// Source of SupportedLanguages, ScenarioLanguage, ScenarioLocation, the content manager,
        /// the graphics device and the environment, camera, conversation and input managers used by
        /// the handlers.
        /// </summary>
        private Game1 game;
        /// <summary>
        /// The set in use, taken from ScreenDataDictionary by LoadScreenDataCurrentLanguage;
        /// GenerateDefaultScreenData also writes this field while languages load, so until
        /// LoadScreenDataCurrentLanguage runs it may hold a generated default set.
        /// </summary>
        public ScreenData ScreenData;
        /// <summary>
        /// Built in ResetScreenManager from the scenario language and location; for language
        /// "English" and location "Main" it reads Xml\English\Main\ScreenData.xml.
        /// </summary>
        public string DataFileName;
        /// <summary>
        /// Rebuilt by LoadScreenDataCurrentLanguage from ScreenData.ScreenList; Dictionary.Add
        /// throws if two screens share a ScreenID, and lookups by an unknown id throw
        /// KeyNotFoundException, as in PerformSelection with a bad goScreen.
        /// </summary>
        public Dictionary<int, DummyScreen> ScreenIdDictionary;
        /// <summary>
        /// Filled alongside ScreenIdDictionary, so two screens with the same Name also make the
        /// load throw; the screen-change handler looks up environment and camera ids through it by
        /// the current screen's name.
        /// </summary>
        public Dictionary<string, DummyScreen> ScreenNameDictionary;
        /// <summary>
        /// Texture cache keyed by the texture name exactly as an item stores it; LoadTexture adds
        /// to it and PopulateTextureDictionary replaces it with a fresh one before loading every
        /// item's textures. Update reads it to size image hit boxes, so an item's current texture
        /// must already be cached.
        /// </summary>
        public Dictionary<string, Texture2D> imageDictionary = new Dictionary<string, Texture2D>();
        /// <summary>
        /// Loaded from the content pipeline by LoadSpriteFonts on every reset.
        /// </summary>
        public SpriteFont Font1, Font2, Font3, Font4, Font5;
        /// <summary>
        /// One-pixel textures made by BuildDebugTextures on every reset; a one-pixel texture drawn
        /// into a rectangle fills it with its single colour.
        /// </summary>
        public Texture2D DebugTexture;
        public Texture2D DebugTextureOne;
        public Texture2D DebugTextureTwo;
        /// <summary>
        /// The three states below are the previous frame's input, set in the constructor and at the
        /// end of each full Update; a key, button or stick threshold counts as newly pressed only
        /// when the current state has it and this one does not.
        /// </summary>
        private MouseState arcMseState;
        private KeyboardState arcKeyState;
        private GamePadState arcPadState;
        /// <summary>
        /// Name of the key handled by text entry in the previous frame; a key is typed only when
        /// its name differs, so a held key adds one character, and it is reset to "" when no key is
        /// down so the same key can be typed again.
        /// </summary>
        private string inputKey = String.Empty;

        /// <summary>
        /// Backing delegates for the events below; a null delegate means no subscriber, which is
        /// why every raise in this class checks for null first.
        /// </summary>
        private ScreenChangedEventHandler screenChangedEventDelegate;
        private ItemChangedEventHandler itemChangedEventDelegate;
        private PauseChangedEventHandler pauseChangedEventDelegate;
        private ItemHoverEventHandler itemHoverEventDelegate;
        private TextInputEventHandler textInputEventDelegate;

        #region accessors and mutators
        /// <summary>
        /// Raised by the CurrentScreen setter with the new screen after the field has changed;
        /// ResetScreenManager subscribes ScreenManager_ScreenChangedEvent to it.
        /// </summary>
        public event ScreenChangedEventHandler ScreenChangedEvent
        {
            add { screenChangedEventDelegate += value; }
            remove { screenChangedEventDelegate -= value; }
        }
        public delegate void ScreenChangedEventHandler(DummyScreen screen);

        /// <summary>
        /// Raised by the SelectedItem setter after the field has changed; the manager's own handler
        /// marks the item current and speaks its text.
        /// </summary>
        public event ItemChangedEventHandler ItemChangedEvent
        {
            add { itemChangedEventDelegate += value; }
            remove { itemChangedEventDelegate -= value; }
        }
        public delegate void ItemChangedEventHandler(ScreenItem item);

        /// <summary>
        /// Raised by the IsPaused setter on every assignment, including one that keeps the same
        /// value; the manager's handler moves to or from the pause screen.
        /// </summary>
        public event PauseChangedEventHandler PauseChangedEvent
        {
            add { pauseChangedEventDelegate += value; }
            remove { pauseChangedEventDelegate -= value; }
        }
        public delegate void PauseChangedEventHandler(bool pause);

        public event ItemHoverEventHandler ItemHoverEvent
        {
            add { itemHoverEventDelegate += value; }
            remove { itemHoverEventDelegate -= value; }
        }
        public delegate void ItemHoverEventHandler(ScreenItem item);

        /// <summary>
        /// Raised by Update's text entry with the selected item's whole text after each newly
        /// pressed key while an input is being edited.
        /// </summary>
        public event TextInputEventHandler TextInputEvent
        {
            add { textInputEventDelegate += value; }
            remove { textInputEventDelegate -= value; }
        }
        public delegate void TextInputEventHandler(string text);

        private ScreenItem _SelectedItem;
        private DummyScreen _SelectedScreen;
        private bool _PauseState;
        private DummyScreen _EntryScreen;
        private DummyScreen _PauseScreen;
        private DummyScreen _GameScreen;
        /// <summary>
        /// Set by LoadScreenDataCurrentLanguage from ScreenData.EntryScreenID; InitialiseScreens
        /// starts on it, and a pause request while it is the current screen exits the game instead
        /// of pausing.
        /// </summary>
        public DummyScreen EntryScreen
        {
            get { return _EntryScreen; }
            set { _EntryScreen = value; }
        }
        /// <summary>
        /// Set from ScreenData.PauseScreenID; the pause handler finds the screen to show by the
        /// name in ScreenData.PauseScreen, not through this property.
        /// </summary>
        public DummyScreen PauseScreen
        {
            get { return _PauseScreen; }
            set { _PauseScreen = value; }
        }
        /// <summary>
        /// Set by LoadScreenDataCurrentLanguage by looking up ScreenData.GameScreen's name, falling
        /// back to screen id 0.
        /// </summary>
        public DummyScreen GameScreen
        {
            get { return _GameScreen; }
            set { _GameScreen = value; }
        }
        /// <summary>
        /// The setter stores the value and then raises PauseChangedEvent, whose handler syncs
        /// game.IsPaused and swaps screens, so toggling this is how Update and the Back function
        /// pause and resume.
        /// </summary>
        public bool IsPaused
        {
            get { return _PauseState; }
            set
            {
                _PauseState = value;
                if (pauseChangedEventDelegate != null)
                {
                    pauseChangedEventDelegate(value);
                }
            }
        }

        private DummyScreen _PreviousScreen;
        /// <summary>
        /// Written just before the pause screen is shown and copied back into PreviousScreen after
        /// the resume has already overwritten it with the pause screen.
        /// </summary>
        private DummyScreen _PreviousBeforePause; // a pause and its resume leave PreviousScreen as it was
        /// <summary>
        /// Set by the CurrentScreen setter to the screen being left; the Back function and resuming
        /// from pause look the target up again by this screen's name.
        /// </summary>
        public DummyScreen PreviousScreen
        {
            get { return _PreviousScreen; }
            set { _PreviousScreen = value; }
        }

        /// <summary>
        /// Assigning through this setter raises ItemChangedEvent, whose handler marks the item
        /// current and may speak it; writing _SelectedItem directly, as the screen-change handler
        /// does for a screen with no tab order, skips both.
        /// </summary>
        public ScreenItem SelectedItem
        {
            get { return _SelectedItem; }
            set {
                _SelectedItem = value;
                if (itemChangedEventDelegate != null)
                    itemChangedEventDelegate(value);
            }        
        }

        /// <summary>
        /// Records the outgoing screen as PreviousScreen only when one exists, so the first
        /// assignment leaves PreviousScreen null; assigning the screen already current makes
        /// PreviousScreen that same screen, so a later Back stays put. The event is raised after
        /// the field changes, so handlers already see the new CurrentScreen.
        /// </summary>
        public DummyScreen CurrentScreen
        {
            get { return _SelectedScreen; }
            set
            {
                if (_SelectedScreen != null)
                {
                    PreviousScreen = _SelectedScreen;
                }                
                _SelectedScreen = value;
                if (screenChangedEventDelegate != null)
                {
                    screenChangedEventDelegate(value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Default bindings, public so they can be remapped; Update and the tab methods read them
        /// every frame, so a change takes effect on the next frame.
        /// </summary>
        public Keys TabDown = Keys.Down;
        public Keys TabUp = Keys.Up;
        public Keys Select = Keys.Space;
        public Keys Pause = Keys.Escape;
        /// <summary>
        /// True while ResetScreenManager reloads data; Draw and Update do nothing while it is set.
        /// </summary>
        public bool LoadingScreenData = false;
        /// <summary>
        /// Latch set when a selection fires; the key branch clears it on any frame with Select up
        /// and the pad branch on any frame with A up, so it mainly stops a second control from
        /// firing in the same frame, while repeats of a held control are stopped by the comparisons
        /// with the previous frame's state.
        /// </summary>
        private bool click = false;

        #region constructors
        /// <summary>
        /// Needs the game's language, location, content manager and graphics device ready, because
        /// the reset below loads fonts, XML data and textures immediately.
        /// </summary>
        public ScreenManager(Game1 game)
        {
            this.game = game;
            // The reset reads the input devices nowhere, so the states below are captured
            // afterwards as the baseline for the first Update's press detection.
            ResetScreenManager();
            arcKeyState = Keyboard.GetState(); // keys and buttons still down from the selection that reset the game are no new press
            arcMseState = Mouse.GetState();
            arcPadState = GamePad.GetState(PlayerIndex.One);
        }
        #endregion

        #region Screen Data Load
        /// <summary>
        /// For each language in game.SupportedLanguages loads
        /// Xml\&lt;language&gt;\&lt;location&gt;\ScreenData.xml; any load failure is replaced by
        /// generated default data, which is also saved to that path so the next run finds a file.
        /// Dictionary.Add throws if SupportedLanguages lists a language twice.
        /// </summary>
        private void LoadScreenDataAll()
        {            
            ScreenDataDictionary = new Dictionary<string, ScreenData>();
            string file;

            foreach (string language in game.SupportedLanguages)
            {
                // With language "Default" and location "Main" this is
                // Xml\Default\Main\ScreenData.xml, the same path ResetScreenManager stores in
                // DefaultDataPath.
                file = "Xml\\" + language + "\\" + game.ScenarioLocation + "\\ScreenData.xml";
                try
                {
                    ScreenDataDictionary.Add(language, DataManager.LoadPathStorage<ScreenData>(file));
                    System.Diagnostics.Debug.WriteLine("Loaded Screens Data: " + language);
                }
                catch
                {
                    // GenerateDefaultScreenData leaves its result in the ScreenData field, which
                    // is why the next line adds ScreenData rather than a return value.
                    this.GenerateDefaultScreenData(file);
                    ScreenDataDictionary.Add(language, ScreenData);
                    System.Diagnostics.Debug.WriteLine("Generated Default Screens for: " + language);
                }

                // The dictionary is recreated on each reset but these two fields are not cleared,
                // so if no language matches they keep whatever an earlier reset set.
                if (language == "Default")
                {
                    DefaultScreenData = ScreenDataDictionary[language];
                }
                if (language == game.ScenarioLanguage)
                {
                    NaturalScreenData = ScreenDataDictionary[language];
                }
            }
            System.Diagnostics.Debug.WriteLine("Loaded Screen Data");
        }

        public void game_GameLoadedEvent(bool state)
        {
            if (state)
            {
            }
        }
        #endregion

        #region Loading methods
        /// <summary>
        /// Reloads everything for the current language and location and can be run again after
        /// either changes. The order matters: the loading flag goes up first so Draw and Update
        /// pause, the manager's own handlers are rebound before any screen change, and
        /// LoadScreenDataAll must fill the dictionary before LoadScreenDataCurrentLanguage reads
        /// from it.
        /// </summary>
        public void ResetScreenManager()
        {
            try{
                // Removing before adding keeps a single subscription to the game's loaded event
                // when reset runs more than once; removing a handler that was never added is a
                // no-op for C# events.
                game.GameLoadedEvent -= new Game1.GameLoadedEventHandler(game_GameLoadedEvent);
            }
            catch (Exception error)
            {
                System.Diagnostics.Debug.WriteLine("Failed to remove gameloaded event");
                System.Diagnostics.Debug.WriteLine(error.Message.ToString());
            }
            game.GameLoadedEvent += new Game1.GameLoadedEventHandler(game_GameLoadedEvent);                
            // Set before any loading so a Draw or Update in between skips the screen being
            // replaced.
            LoadingScreenData = true;                
            // DataFileName and NaturalDataPath are the same scenario-language path;
            // DefaultDataPath points at the "Default" language folder for the same location.
            DataFileName = "Xml\\" + game.ScenarioLanguage + "\\" + game.ScenarioLocation + "\\ScreenData.xml";
            NaturalDataPath = "Xml\\" + game.ScenarioLanguage + "\\" + game.ScenarioLocation + "\\ScreenData.xml";
            DefaultDataPath = "Xml\\Default\\" + game.ScenarioLocation + "\\ScreenData.xml";                

            // Drops the manager's own handlers first, so the subscriptions below do not stack up;
            // after two resets without it, each screen change would run the handler twice.
            CleanScreenManager();
            ScreenChangedEvent += new ScreenChangedEventHandler(ScreenManager_ScreenChangedEvent);
            ItemChangedEvent += new ItemChangedEventHandler(ScreenManager_ItemChangedEvent);
            PauseChangedEvent += new PauseChangedEventHandler(ScreenManager_PauseChangedEvent);
            TextInputEvent += new TextInputEventHandler(ScreenManager_TextInputEvent);

            // Fonts load before screen data; a missing font asset throws out of the reset and
            // leaves LoadingScreenData set.
            LoadSpriteFonts();                
            LoadScreenDataAll();
            LoadScreenDataCurrentLanguage();
            
            BuildDebugTextures();
            // Cleared only once every load step has returned, which lets Draw and Update resume
            // with the new data.
            LoadingScreenData = false;
            System.Diagnostics.Debug.WriteLine("Screen Data Loaded");
        }

        /// <summary>
        /// Each removal sits in its own try and is skipped when the backing delegate is null, so a
        /// failure in one still lets the others run.
        /// </summary>
        private void CleanScreenManager()
        {
            try{
                if (screenChangedEventDelegate != null)
                ScreenChangedEvent -= new ScreenChangedEventHandler(ScreenManager_ScreenChangedEvent);
            }
            catch (Exception error)
            {
                System.Diagnostics.Debug.WriteLine("Screen Error");
                System.Diagnostics.Debug.WriteLine(error.Message.ToString());
            }
            try{
            if (itemChangedEventDelegate != null)
                ItemChangedEvent -= new ItemChangedEventHandler(ScreenManager_ItemChangedEvent);
            }
            catch (Exception error)
            {
                System.Diagnostics.Debug.WriteLine("Screen Error");
                System.Diagnostics.Debug.WriteLine(error.Message.ToString());
            }
            try{
            if (pauseChangedEventDelegate != null)
                PauseChangedEvent -= new PauseChangedEventHandler(ScreenManager_PauseChangedEvent);
            }
            catch (Exception error)
            {
                System.Diagnostics.Debug.WriteLine("Screen Error");
                System.Diagnostics.Debug.WriteLine(error.Message.ToString());
            }
        }

        /// <summary>
        /// Assigning CurrentScreen raises ScreenChangedEvent, so the start item is selected and the
        /// screen's environment and camera are applied; the environment lookup means EnviroManager
        /// must already have its dictionary filled.
        /// </summary>
        public void InitialiseScreens()
        {
            CurrentScreen = ScreenIdDictionary[EntryScreen.ScreenID];
        }
        public void InitialiseCurrentScreen()
        {
        }
        #endregion

        #region event handlers
        /// <summary>
        /// CurrentScreen already holds the new screen when this runs, because the setter assigns
        /// before raising, so the flags cleared below are the new screen's and the comparison with
        /// screen finds them equal.
        /// </summary>
        private void ScreenManager_ScreenChangedEvent(DummyScreen screen)
        {
            foreach (ScreenItem item in CurrentScreen.ItemData)
            {
                if (item.IsCurrentItem)
                {                   
                        item.IsCurrentItem = false;                   
                }
            }            
            if (CurrentScreen != screen)
            {
                CurrentScreen = screen;
            }                        
            // LoadScreenDataCurrentLanguage gives every loaded screen a non-null TabOrder, so only
            // the count needs checking; going through the SelectedItem setter raises
            // ItemChangedEvent, which marks the start item current and may speak it.
            if (CurrentScreen.TabOrder.Count > 0)
            {                
               SelectedItem = SetStartItem();
                System.Diagnostics.Debug.WriteLine("SelectedItem: " + SelectedItem.name);                    
            }
            else
            {
                // Writing the field skips ItemChangedEvent, so nothing is marked current or spoken
                // on a screen with no tab order.
                _SelectedItem = new ScreenItem(); // nothing to select: no item of the screen before may be performed here
            }
            System.Diagnostics.Debug.WriteLine("CurrentScreen: " + CurrentScreen.Name);            
            if (PreviousScreen != null)
            {
                System.Diagnostics.Debug.WriteLine("PreviousScreen: " + PreviousScreen.Name);
            }
                // Checks if the Item has an Enivornment assocated with it
            game.EnviroManager.CurrentEnvironment = game.EnviroManager.EnviroIdDictionary[ScreenNameDictionary[CurrentScreen.Name].EnvironmentID];            
            // A screen's environment is always applied, but its camera only once CameraManager
            // exists; a DefaultCameraID missing from CameraIdDictionary throws
            // KeyNotFoundException here.
            if (game.CameraManager != null)
            {
                game.CameraManager.CurrentCamera = game.CameraManager.CameraIdDictionary[ScreenNameDictionary[CurrentScreen.Name].DefaultCameraID];
            }
        }

        /// <summary>
        /// Runs after the SelectedItem setter has stored the item, so SelectedItem and item are the
        /// same object below. Speech is tried only after the game reports it is loaded, and a
        /// speech failure is logged instead of stopping the selection change.
        /// </summary>
        private void ScreenManager_ItemChangedEvent(ScreenItem item)
        {
             System.Diagnostics.Debug.WriteLine("Item Changed to: " + item.name);
             SelectedItem.IsCurrentItem = true;
             if(game.IsGameLoaded){
             try
             {                
                     if (game.TTS)
                     {
                         game.TTSManager.PlayTextToSpeech(item.text);
                     }                 
             }
             catch(Exception error)
             {
                 System.Diagnostics.Debug.WriteLine("TTS Error on screen manager event change");
                 System.Diagnostics.Debug.WriteLine(error.Message.ToString());
             }
             }
        }

        private void ScreenManager_TextInputEvent(string text)
        {
            
        }

        /// <summary>
        /// Keeps game.IsPaused in step, then pausing moves to the screen named by
        /// ScreenData.PauseScreen and resuming moves back to the screen that was left. Trace on
        /// screen G reached from M: pausing stores M and makes P current, which sets PreviousScreen
        /// to G; resuming finds G by name, which sets PreviousScreen to P, and then M is put back.
        /// </summary>
        private void ScreenManager_PauseChangedEvent(bool pause)
        {
            // Only writes when the value differs, so a repeated pause request does not reassign
            // the game's flag.
            if (game.IsPaused != pause)
            {
                game.IsPaused = pause;
            }
            if (pause)
            {
                // Pausing on the entry screen ends the session, so the Pause key there quits
                // rather than showing the pause screen.
                if (_EntryScreen != null && CurrentScreen == _EntryScreen)
                {
                    System.Diagnostics.Debug.WriteLine("Ending Session");
                    game.Exit();
                }
                else{
                System.Diagnostics.Debug.WriteLine("Pausing GamePlay");                
                try
                {
                    // Matches by name, so every screen carrying the pause screen's name is
                    // assigned in turn and the last match wins; a null ScreenData.PauseScreen ends
                    // up in the catch and the screen stays as it was.
                    foreach (DummyScreen screen in ScreenIdDictionary.Values)
                    {
                        if (screen.Name == ScreenData.PauseScreen.Name)
                        {
                            _PreviousBeforePause = PreviousScreen;
                            CurrentScreen = screen;
                        }
                    }
                }
                catch (Exception error)
                {
                    System.Diagnostics.Debug.WriteLine("Pause is relly not working");
                }
                }
            }
            if (!pause)
            {
                // With no previous screen, resuming leaves the current screen in place even though
                // the paused flag is cleared.
                if (PreviousScreen != null)
                {
                    try
                    {
                        foreach (DummyScreen screen in ScreenIdDictionary.Values)
                        {
                            if (screen.Name == PreviousScreen.Name)
                            {
                                CurrentScreen = screen;
                                // The CurrentScreen assignment just above recorded the pause
                                // screen as previous; restoring the value saved when pausing makes
                                // a pause and resume leave PreviousScreen as it was.
                                PreviousScreen = _PreviousBeforePause;
                                ResumeGamePlay(CurrentScreen);
                                // Returning at the first match stops the loop, since CurrentScreen
                                // has just changed and further matches are not needed.
                                return;
                            }
                        }
                    }
                    catch (Exception error)
                    {
                        System.Diagnostics.Debug.WriteLine("Pause is relly not working");
                    }
                }
            }
        }
        #endregion

        // Sets the start item for the screen
        private ScreenItem SetStartItem()
        {
            // Finds the ItemData object whose name matches the first TabOrder entry, matching by
            // name so a TabOrder entry that is a separate object with the same name still resolves
            // to the drawn item. With no match it returns a new empty ScreenItem rather than null,
            // so the caller's debug line can still read its name.
            ScreenItem current = new ScreenItem();
            foreach (ScreenItem item in CurrentScreen.ItemData)
            {
                if (item.name == CurrentScreen.TabOrder[0].name)
                {
                    current = item;
                    break;
                }
            }
            return current;
        }

        /// <summary>
        /// Only writes a debug line; it runs after returning to a screen through the Back function
        /// or a resume from pause.
        /// </summary>
        private void ResumeGamePlay(DummyScreen screen)
        {
            System.Diagnostics.Debug.WriteLine("Resuming GamePlay for Screen: " + screen.Name);            
        }

        /// <summary>
        /// Draws nothing while data is loading or before any screen is current; the game is passed
        /// through to the screen's own Draw.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch batch, Game1 game)
        {
            if (LoadingScreenData)
            {

            }
            else
            {
                if (CurrentScreen != null)
                {
                    CurrentScreen.Draw(gameTime, batch, game);
                }
            }
        }

        // Main Menu controller
        public void Update(GameTime gameTime, Game1 game)
        {
            // Handle Input changes..
            if (!game.IsActive || Form.ActiveForm != Control.FromHandle(game.Window.Handle) as Form)
                return;
            // While data reloads, no input is read and the stored previous states stay as they
            // were.
            if (LoadingScreenData)
            {
                
            }
            else
            {
                // Each device is read once per frame, and these values are compared with the
                // stored previous states, then stored themselves at the end of Update.
                MouseState mState = Mouse.GetState();
                KeyboardState kState = Keyboard.GetState();
                GamePadState pState = GamePad.GetState(PlayerIndex.One);
                bool Mouse_InGameScreen = false;
                bool GPad_Connected = false;
                // Bounds are exclusive on all sides, so a pointer at x 0 or y 0 counts as outside;
                // selection input further down is ignored whenever the pointer is outside the back
                // buffer area.
                if (mState.X>0 && mState.X < game.graphics.PreferredBackBufferWidth && mState.Y > 0 && mState.Y < game.graphics.PreferredBackBufferHeight)
                {
                    Mouse_InGameScreen = true;
                }
                if (pState.IsConnected)
                {
                    GPad_Connected = true;
                }
                
                // Set when the pointer is over any item's box this frame; a mouse click only
                // selects while hovering, and a mouse release only clears the click latch while
                // hovering.
                bool hover = false;
                #region itemhandling
                // For each item, decides whether it is hit by the pointer or by being selected,
                // then swaps textures, moves the selection and updates the conversation text
                // labels for buttons and inputs only.
                foreach (ScreenItem item in CurrentScreen.ItemData)
                {
                    // The returned position is used as the top-left corner of both hit boxes
                    // below.
                    Vector2 itemPos = DummyScreen.DeterminePositionOfItem(game, item);

                    bool Hit = false;
                    //this is the hit boxes, a value of 0 will be a none selectable item with Text Only no Images
                    // To make them entirely inactive need to set Type for that element to Label(3) then the hit box will not even be generated and can be ignored for latter checks in the screen manager
                    Rectangle hitBoxRect = new Rectangle((int)itemPos.X, (int)itemPos.Y, (int)item.HitBox.X, (int)item.HitBox.Y);
                    if (hitBoxRect.Contains(mState.X, mState.Y))
                    {
                        Hit = true;
                        hover = true;
                    }
                    // The image box is the cached texture's pixel size times the item's Scale, so
                    // a 64 by 32 texture at scale 2 gives a 128 by 64 box; the item's current
                    // texture must be in imageDictionary or the lookup throws.
                    if (item.ImageHitBox)
                    {
                        Rectangle hitBoxGraphic = new Rectangle((int)itemPos.X, (int)itemPos.Y, (int)(game.ScreenManager.imageDictionary[item.texture].Width * item.Scale.X), (int)(game.ScreenManager.imageDictionary[item.texture].Height * item.Scale.Y));
                        if (hitBoxGraphic.Contains(mState.X, mState.Y))
                        {
                            Hit = true;
                            hover = true;
                        }

                    }
                    // Counting the selected item as hit keeps the keyboard or pad choice
                    // highlighted when the pointer is elsewhere.
                    if (item == SelectedItem)
                    {
                        Hit = true;
                        
                    }
                    // An invisible item is never treated as hit, even when it is the selected one.
                    if (item.IsVisible == false)
                    {
                        Hit = false;
                       
                    }
                    
                    
                        
                    if (item.type == ElementType.Button || item.type == ElementType.Input)
                    {
                        if (Hit != false)
                        {
                            // textureB is the highlighted look and textureA the normal one set
                            // below, so this assignment replaces whatever texture the item
                            // carried.
                            item.texture = item.textureB;
                            // The comparison stops ItemChangedEvent, and so speech, from firing
                            // again every frame while the same item stays hit.
                            if (SelectedItem != item)
                            {
                                SelectedItem = item;
                            }

                            // Collects the text of the hub item whose wheel slot matches the spoke
                            // this item is named for; an item named as HubAndSpoke.TopLeft takes
                            // the text of the hub item at WheelLocation.TL, and a later match
                            // overwrites an earlier one.
                            string hubText = String.Empty;

                            if (game.ConvoManager.CurrentConversationHub != null)
                            {
                                foreach (HubItem hItem in game.ConvoManager.CurrentConversationHub.HubItems)
                            {
                                if (hItem.WheelLocation == WheelLocation.TL && item.name == game.ScreenManager.CurrentScreen.HubAndSpoke.TopLeft)
                                {
                                    hubText = hItem.Text;
                                }
                                if (hItem.WheelLocation == WheelLocation.ML && item.name == game.ScreenManager.CurrentScreen.HubAndSpoke.MidLeft)
                                {
                                    hubText = hItem.Text;
                                }
                                if (hItem.WheelLocation == WheelLocation.BL && item.name == game.ScreenManager.CurrentScreen.HubAndSpoke.BotLeft)
                                {
                                    hubText = hItem.Text;
                                }
                                if (hItem.WheelLocation == WheelLocation.TR && item.name == game.ScreenManager.CurrentScreen.HubAndSpoke.TopRight)
                                {
                                    hubText = hItem.Text;
                                }
                                if (hItem.WheelLocation == WheelLocation.MR && item.name == game.ScreenManager.CurrentScreen.HubAndSpoke.MidRight)
                                {
                                    hubText = hItem.Text;
                                }
                                if (hItem.WheelLocation == WheelLocation.BR && item.name == game.ScreenManager.CurrentScreen.HubAndSpoke.BotRight)
                                {
                                    hubText = hItem.Text;
                                }
                            }
                            }
                            // When the hub allows rollover text, the bottom text label takes the
                            // hovered spoke's text and is shown; otherwise it is emptied and
                            // hidden.
                            if (game.ConvoManager.CurrentConversationHub != null)
                            {
                                if (game.ConvoManager.CurrentConversationHub.RollOverVisibilityBT)
                                {
                                    foreach (ScreenItem HIt in game.ScreenManager.CurrentScreen.ItemData)
                                    {
                                        if (HIt.name == game.ScreenManager.CurrentScreen.HubAndSpoke.BotText)
                                        {
                                            HIt.text = hubText;
                                            HIt.IsVisible = true;

                                        }

                                    }
                                }
                                else if (game.ConvoManager.CurrentConversationHub != null && game.ConvoManager.CurrentConversationHub.RollOverVisibilityBT != true)
                                {
                                    foreach (ScreenItem HIt in game.ScreenManager.CurrentScreen.ItemData)
                                    {
                                        if (HIt.name == game.ScreenManager.CurrentScreen.HubAndSpoke.BotText)
                                        {
                                            HIt.text = string.Empty;
                                            HIt.IsVisible = false;

                                        }

                                    }
                                }
                                
                        }
                        }
                        else
                        {
                            // Items neither hovered nor selected return to their normal texture
                            // each frame, which also resets an item left highlighted by tab
                            // navigation.
                            item.texture = item.textureA;
                        }
                        // After every button or input, whether hit or not, the bottom text label's
                        // visibility is set again from the hub's rollover setting.
                        if (game.ConvoManager.CurrentConversationHub != null){
                        foreach (ScreenItem hLabel in game.ScreenManager.CurrentScreen.ItemData)
                        {
                            if (hLabel.name == game.ScreenManager.CurrentScreen.HubAndSpoke.BotText && game.ConvoManager.CurrentConversationHub.RollOverVisibilityBT == true)
                            {
                                hLabel.IsVisible = true;
                            }
                            if (hLabel.name == game.ScreenManager.CurrentScreen.HubAndSpoke.BotText && game.ConvoManager.CurrentConversationHub.RollOverVisibilityBT == false)
                            {
                                hLabel.IsVisible = false;
                            }
                        }
                        }
                    
                        
                    }
                    
                }
                #endregion
                #region Selection Handling
                // Both the game and the pointer position gate all three selection sources, so
                // keyboard and pad selection also need the pointer inside the back buffer area.
                if (game.IsActive && Mouse_InGameScreen){// Selection Updates
                //keyboard or Gamepad / Mouse Select
                //this is the trigger for the selection to be actioned, you can define select afawik and select pad in the settings for the screen manager if remapping is preferred
                if ((kState.IsKeyDown(Select) && arcKeyState.IsKeyUp(Select) && !click))
                {
                        // Fires on the frame Select goes down while it was up in the previous
                        // frame; PerformSelection acts on SelectedItem, which the item pass above
                        // may just have moved to the hovered item.
                        click = true;
                        PerformSelection(SelectedItem, game);
                    
                }
                // Any frame with Select up clears the latch, so a mouse click that set it in the
                // previous frame is cleared here one frame later.
                if (kState.IsKeyUp(Select) && click)
                {
                    click = false;
                }
                //this check to see if the left mouse botton is just pressed, you can remap it in a similar manner to the select key or pad
                if ((mState.LeftButton == ButtonState.Pressed && arcMseState.LeftButton == ButtonState.Released && hover != false && !click))
                {
                        // The click acts on SelectedItem, which the hover pass has already set to
                        // the item under the pointer, because a hovered button or input becomes
                        // selected.
                        click = true;
                        PerformSelection(SelectedItem, game);

                }
                // A release away from every item leaves the latch as it is; the key and pad
                // branches can still clear it.
                if (mState.LeftButton == ButtonState.Released && hover != false)
                {
                    click = false;
                }
                if (pState.IsConnected){
                    // The pad's A button follows the same press-edge rule as the Select key, and
                    // only when a pad on player one is connected.
                    if ((pState.IsButtonDown(Buttons.A) && arcPadState.IsButtonUp(Buttons.A) && !click))
                    {
                            click = true;
                            PerformSelection(SelectedItem, game);

                    }
                    if (pState.IsButtonUp(Buttons.A) && click)
                    {
                        click = false;
                    }
                }
                
                }//Act on selections
                #endregion

                // Handle User Input area
                #region Alphanumeric Input
                if ((SelectedItem != null && SelectedItem.type == ElementType.Input) || (SelectedItem != null && game.BuildMode == "Edit"))
                {
                    // Text entry runs for a selected Input item, or for any selected item when
                    // game.BuildMode is "Edit", so in that mode typing changes a button's text
                    // too.
                    Keys[] pressedKeys;
                    
                    bool IsUpper = false;
                    
                    // Shift is read from a fresh keyboard state here rather than from kState;
                    // either shift key makes the letters below upper case.
                    pressedKeys = Keyboard.GetState().GetPressedKeys();
                    if (pressedKeys.Contains(Keys.LeftShift) || pressedKeys.Contains(Keys.RightShift))
                    {
                        IsUpper = true;
                    }
                    else
                    {
                        IsUpper = false;
                    }
                    // Only the first key in the pressed list is handled, so of two letters held
                    // together only one is typed.
                    Keys key = GetCurrentKey();
                    if (key != Keys.None)
                    {
                        if (inputKey != null)
                        {
                            string converted = String.Empty;
                            // A key is typed only when its name differs from the previous frame's
                            // key, and shift keys on their own type nothing; typing "aa" therefore
                            // needs a frame with no key down between the two presses.
                            if (key.ToString() != inputKey && key != Keys.RightShift && key != Keys.LeftShift)
                            {


                                // Digit keys append their digit directly, letter keys set
                                // converted with the case chosen above, and any other key falls
                                // through this switch without adding text.
                                switch (key.ToString())
                                {
                                    case "D0":
                                        SelectedItem.text = SelectedItem.text + "0";
                                        break;
                                    case "D1":
                                        SelectedItem.text = SelectedItem.text + "1";
                                        break;
                                    case "D2":
                                        SelectedItem.text = SelectedItem.text + "2";
                                        break;
                                    case "D3":
                                        SelectedItem.text = SelectedItem.text + "3";
                                        break;
                                    case "D4":
                                        SelectedItem.text = SelectedItem.text + "4";
                                        break;
                                    case "D5":
                                        SelectedItem.text = SelectedItem.text + "5";
                                        break;
                                    case "D6":
                                        SelectedItem.text = SelectedItem.text + "6";
                                        break;
                                    case "D7":
                                        SelectedItem.text = SelectedItem.text + "7";
                                        break;
                                    case "D8":
                                        SelectedItem.text = SelectedItem.text + "8";
                                        break;
                                    case "D9":
                                        SelectedItem.text = SelectedItem.text + "9";
                                        break;
                                    case "Q":
                                        if (IsUpper == true)
                                        {
                                            converted = "Q";
                                        }
                                        else
                                        {
                                            converted = "q";
                                        }
                                        break;
                                    case "W":
                                        if (IsUpper == true)
                                        {
                                            converted = "W";
                                        }
                                        else
                                        {
                                            converted = "w";
                                        }
                                        break;
                                    case "E":
                                        if (IsUpper == true)
                                        {
                                            converted = "E";
                                        }
                                        else
                                        {
                                            converted = "e";
                                        }
                                        break;
                                    case "R":
                                        if (IsUpper == true)
                                        {
                                            converted = "R";
                                        }
                                        else
                                        {
                                            converted = "r";
                                        }
                                        break;
                                    case "T":
                                        if (IsUpper == true)
                                        {
                                            converted = "T";
                                        }
                                        else
                                        {
                                            converted = "t";
                                        }
                                        break;
                                    case "Y":
                                        if (IsUpper == true)
                                        {
                                            converted = "Y";
                                        }
                                        else
                                        {
                                            converted = "y";
                                        }
                                        break;
                                    case "U":
                                        if (IsUpper == true)
                                        {
                                            converted = "U";
                                        }
                                        else
                                        {
                                            converted = "u";
                                        }
                                        break;
                                    case "I":
                                        if (IsUpper == true)
                                        {
                                            converted = "I";
                                        }
                                        else
                                        {
                                            converted = "i";
                                        }
                                        break;
                                    case "O":
                                        if (IsUpper == true)
                                        {
                                            converted = "O";
                                        }
                                        else
                                        {
                                            converted = "o";
                                        }
                                        break;
                                    case "P":
                                        if (IsUpper == true)
                                        {
                                            converted = "P";
                                        }
                                        else
                                        {
                                            converted = "p";
                                        }
                                        break;
                                    case "A":
                                        if (IsUpper == true)
                                        {
                                            converted = "A";
                                        }
                                        else
                                        {
                                            converted = "a";
                                        }
                                        break;
                                    case "S":
                                        if (IsUpper == true)
                                        {
                                            converted = "S";
                                        }
                                        else
                                        {
                                            converted = "s";
                                        }
                                        break;
                                    case "D":
                                        if (IsUpper == true)
                                        {
                                            converted = "D";
                                        }
                                        else
                                        {
                                            converted = "d";
                                        }
                                        break;
                                    case "F":
                                        if (IsUpper == true)
                                        {
                                            converted = "F";
                                        }
                                        else
                                        {
                                            converted = "f";
                                        }
                                        break;
                                    case "G":
                                        if (IsUpper == true)
                                        {
                                            converted = "G";
                                        }
                                        else
                                        {
                                            converted = "g";
                                        }
                                        break;
                                    case "H":
                                        if (IsUpper == true)
                                        {
                                            converted = "H";
                                        }
                                        else
                                        {
                                            converted = "h";
                                        }
                                        break;
                                    case "J":
                                        if (IsUpper == true)
                                        {
                                            converted = "J";
                                        }
                                        else
                                        {
                                            converted = "j";
                                        }
                                        break;
                                    case "K":
                                        if (IsUpper == true)
                                        {
                                            converted = "K";
                                        }
                                        else
                                        {
                                            converted = "k";
                                        }
                                        break;
                                    case "L":
                                        if (IsUpper == true)
                                        {
                                            converted = "L";
                                        }
                                        else
                                        {
                                            converted = "l";
                                        }
                                        break;
                                    case "Z":
                                        if (IsUpper == true)
                                        {
                                            converted = "Z";
                                        }
                                        else
                                        {
                                            converted = "z";
                                        }
                                        break;
                                    case "X":
                                        if (IsUpper == true)
                                        {
                                            converted = "X";
                                        }
                                        else
                                        {
                                            converted = "x";
                                        }
                                        break;
                                    case "C":
                                        if (IsUpper == true)
                                        {
                                            converted = "C";
                                        }
                                        else
                                        {
                                            converted = "c";
                                        }
                                        break;
                                    case "V":
                                        if (IsUpper == true)
                                        {
                                            converted = "V";
                                        }
                                        else
                                        {
                                            converted = "v";
                                        }
                                        break;
                                    case "B":
                                        if (IsUpper == true)
                                        {
                                            converted = "B";
                                        }
                                        else
                                        {
                                            converted = "b";
                                        }
                                        break;
                                    case "N":
                                        if (IsUpper == true)
                                        {
                                            converted = "N";
                                        }
                                        else
                                        {
                                            converted = "n";
                                        }
                                        break;
                                    case "M":
                                        if (IsUpper == true)
                                        {
                                            converted = "M";
                                        }
                                        else
                                        {
                                            converted = "m";
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                // The letter from the switch is appended here; digits were already
                                // appended inside the switch.
                                if (converted != String.Empty)
                                {
                                    SelectedItem.text = SelectedItem.text + converted;
                                }
                                converted = String.Empty;
                                if (converted != String.Empty)
                                {
                                    SelectedItem.text = SelectedItem.text + converted;
                                }
                                converted = String.Empty;
                                // The second switch handles space, full stop and removal; Back and
                                // Delete both remove the last character, so "abc" becomes "ab",
                                // and an empty text stays empty.
                                switch (key.ToString())
                                {
                                    case "Space":
                                        converted = " ";
                                        break;
                                    case "OemPeriod":
                                        converted = ".";
                                        break;
                                    case "Back":
                                        try
                                        {
                                            if (SelectedItem.text.Length >= 1)
                                            {
                                                SelectedItem.text = SelectedItem.text.Remove(SelectedItem.text.Length - 1, 1);
                                            }
                                        }
                                        catch (IndexOutOfRangeException error)
                                        {
                                            System.Diagnostics.Debug.WriteLine(error.Message.ToString());

                                        }
                                        break;
                                    case "Delete":
                                        try
                                        {
                                            if (SelectedItem.text.Length >= 1)
                                            {
                                                SelectedItem.text = SelectedItem.text.Remove(SelectedItem.text.Length - 1, 1);
                                            }
                                        }
                                        catch (IndexOutOfRangeException error)
                                        {
                                            System.Diagnostics.Debug.WriteLine(error.Message.ToString());

                                        }
                                        break;
                                    default:
                                        break;
                                }
                                if (converted != String.Empty)
                                {
                                    SelectedItem.text = SelectedItem.text + converted;
                                }
                                // Raised after any new key, including one that added no text, and
                                // carries the item's whole text rather than only the typed
                                // character.
                                if (textInputEventDelegate != null)
                                {
                                    textInputEventDelegate(SelectedItem.text);
                                }
                                converted = String.Empty;
                            }

                        }
                        // Stored after every handled or skipped key so the next frame can tell a
                        // held key from a new one.
                        inputKey = key.ToString();
                    }
                    else
                    {
                        // No key down clears the stored name, so pressing the same key again is
                        // seen as new.
                        inputKey = "";
                    }
                }
                #endregion

                // Tab navigation runs only while the game window is active; both directions are
                // checked every frame, so each moves the selection on its own press edge.
                if (game.IsActive)
                {
                    MenuTabDown(kState, pState, TabDown);
                    MenuTabUp(kState, pState, TabUp);
                }
                // The Pause key toggles on its press edge but never on a screen named "HUD"; on
                // the entry screen the toggle reaches the pause handler, which exits the game.
                if (kState.IsKeyDown(Pause) && arcKeyState.IsKeyUp(Pause) && CurrentScreen.Name != "HUD")
                {// ensure this is allowed
                        // Toggling goes through the IsPaused setter, so the pause handler has
                        // already switched screens before the player position lines below run.
                        IsPaused = !IsPaused;
                     arcKeyState = kState;
                    // restore the player
                     if (!IsPaused)
                     {
                         // On resume, EnviroManager.SetPlayerTempLocRot is called; on pause, the
                         // player's current Position and Rotation are stored first in
                         // InputManager.TempLocation and TempRotation.
                         game.EnviroManager.SetPlayerTempLocRot();

                         
                     }
                     else
                     {
                         game.InputManager.TempLocation = game.InputManager.Player.Position;
                         game.InputManager.TempRotation = game.InputManager.Player.Rotation;
                     }
                }
                        #region HubText Icon Speech Bubble 
                // Every frame while a conversation hub is active, the item named "HubTextIcon" is
                // shown or hidden according to whether the hub has a text icon, and its texture,
                // position and scale follow the hub.
                if (game.ConvoManager.CurrentConversationHub != null)
                {
                    if (game.ConvoManager.CurrentConversationHub.HubTextIcon != null)
                    {
                        foreach (ScreenItem hIcon in game.ScreenManager.CurrentScreen.ItemData)
                        {
                            if (hIcon.name == "HubTextIcon")
                            {
                                hIcon.IsVisible = true;
                                hIcon.ShowImage = true;
                                // Spoken picks textureB, Thought textureC and Narrated textureA;
                                // any other value leaves the icon's texture unchanged.
                                switch (game.ConvoManager.CurrentConversationHub.SpokenOrThought)
                                {
                                    case "Spoken":
                                        hIcon.texture = hIcon.textureB;
                                        break;
                                    case "Thought":
                                        hIcon.texture = hIcon.textureC;
                                        break;
                                    case "Narrated":
                                        hIcon.texture = hIcon.textureA;
                                        break;
                                    default:
                                        break;
                                }
                                hIcon.Position = game.ConvoManager.CurrentConversationHub.HubTextIcon.Position;
                                hIcon.Scale = game.ConvoManager.CurrentConversationHub.HubTextIcon.Scale;
                            }
                        }
                    }
                    else
                    {
                        foreach (ScreenItem hIcon in game.ScreenManager.CurrentScreen.ItemData)
                        {
                            if (hIcon.name == "HubTextIcon")
                            {
                                hIcon.IsVisible = false;
                                hIcon.ShowImage = false;
                            }

                        }
                    }
                    // The item named "HubTextBack" follows the hub's text back in the same way,
                    // with its texture picked by the names TextureA to TextureD.
                    if (game.ConvoManager.CurrentConversationHub.HubTextBack != null)
                    {
                        foreach (ScreenItem hBack in game.ScreenManager.CurrentScreen.ItemData)
                        {
                            if (hBack.name == "HubTextBack")
                            {
                                hBack.IsVisible = true;
                                hBack.ShowImage = true;
                                switch (game.ConvoManager.CurrentConversationHub.HubTextBack.Texture)
                                {
                                    case "TextureA":
                                        hBack.texture = hBack.textureA;
                                        break;
                                    case "TextureB":
                                        hBack.texture = hBack.textureB;
                                        break;
                                    case "TextureC":
                                        hBack.texture = hBack.textureC;
                                        break;
                                    case "TextureD":
                                        hBack.texture = hBack.textureD;
                                        break;
                                    default:
                                        break;
                                }
                                hBack.Position = game.ConvoManager.CurrentConversationHub.HubTextBack.Position;
                                hBack.Scale = game.ConvoManager.CurrentConversationHub.HubTextBack.Scale;
                            }
                            // Whenever the hub has a text back, the item named "TopText" is
                            // coloured black; nothing here sets its colour back when the hub has
                            // none.
                            if (hBack.name == "TopText")
                            {
                                hBack.color = Color.Black;
                            }
                        }
                    }
                    else
                    {
                        foreach (ScreenItem hBack in game.ScreenManager.CurrentScreen.ItemData)
                        {
                            if (hBack.name == "HubTextBack")
                            {
                                hBack.IsVisible = false;
                                hBack.ShowImage = false;
                            }

                        }
                    }
 #endregion
                }
                
                
                #region save last state                

                // Stored only at the end of a full frame, so frames skipped while inactive or
                // loading keep the older state; a key pressed while the window was inactive and
                // still held on return is then seen as a new press.
                arcPadState = pState;
                arcMseState = mState;
                arcKeyState = kState;

                #endregion


            }

        }

        /// <summary>
        /// Moves the selection to the previous TabOrder entry, wrapping from the first to the last,
        /// on the TabUp key edge or when the left stick crosses 0.5 upward or to the right. On the
        /// HUD screen, hub spoke items that are not visible are removed for this step only, because
        /// the full order copied at the start is put back at the end.
        /// </summary>
        private void MenuTabUp(KeyboardState kState, GamePadState pState, Keys tabUp)
        {            
            //if there are no entries in the tab order then just skip this altogether
            if (CurrentScreen.TabOrder == null || CurrentScreen.TabOrder.Count() < 1) return;
            #region Check Hidden Hub Items
            //this area deals with the hidden spoke items, if they are not visable then reduce the count of the current tab order so it only includes visable items
            //otherwise the user will be able to select an invisable interface element
            int HubVisible = 0;
            // Counts visible hub items; with no hub the count stays 0, so on the HUD the method
            // returns below and the hub lists further down are only read when a hub exists.
            if (game.ConvoManager.CurrentConversationHub != null)
            foreach (HubItem hItem in game.ConvoManager.CurrentConversationHub.HubItems)
            {
                if (hItem.Item != null && hItem.Item.IsVisible == true)
                {
                    HubVisible++;
                }
            }
            if (game.ScreenManager.CurrentScreen.Name == "HUD" && HubVisible == 0)
            {
                return;
            }
            #endregion

            // The stick test needs the value above 0.5 now and below 0.5 in the previous frame, so
            // holding the stick over moves one step only.
            if ((kState.IsKeyDown(tabUp) && arcKeyState.IsKeyUp(tabUp) || ((pState.ThumbSticks.Left.Y > 0.5f) && (arcPadState.ThumbSticks.Left.Y < 0.5f)) ||
                    ((pState.ThumbSticks.Left.X > 0.5f) && ((arcPadState.ThumbSticks.Left.X < 0.5f)))))
            {
                // This copy keeps the full tab order, which is assigned back after the move so
                // items hidden now return to the order when they become visible.
                List<ScreenItem> items = new List<ScreenItem>();
                foreach (ScreenItem tabItem in CurrentScreen.TabOrder)
                {
                    items.Add(tabItem);
                }
                if (items.Count() < 1) return;
                   
                    
                #region Check Hidden Hub Items
                if (game.ScreenManager.CurrentScreen.Name == "HUD")
                {
                    // Walking backwards lets RemoveAt drop entry i without shifting the entries
                    // still to be checked; with TabOrder [Start, TL, BL] and only TL visible among
                    // the hub items, BL is removed and then Start, leaving [TL].
                    for (int i = CurrentScreen.TabOrder.Count - 1; i >= 0; i--)
                    {
                        // An entry counts as hidden unless some hub item with the same name is
                        // visible, so non-hub entries on the HUD are removed too when the hub has
                        // items; with no hub items nothing is removed.
                        bool hidden = true;
                        foreach (HubItem hItem in game.ConvoManager.CurrentConversationHub.HubItems)
                        {
                            if (CurrentScreen.TabOrder[i].name == hItem.Item.name && hItem.Item.IsVisible == true)
                            {
                                hidden = false;
                            }
                        }
                        if (hidden && game.ConvoManager.CurrentConversationHub.HubItems.Count() > 0)
                        {
                            // Removing the selected entry moves the selection to the first
                            // remaining entry, which the step below may then move again.
                            if (CurrentScreen.TabOrder[i].name == SelectedItem.name)
                            {

                                CurrentScreen.TabOrder.RemoveAt(i);
                                foreach (ScreenItem item in CurrentScreen.ItemData)
                                {

                                    if (item.name == CurrentScreen.TabOrder[0].name)
                                    {
                                        SelectedItem = item;
                                        SelectedItem.texture = SelectedItem.textureB;
                                    }
                                }
                            }
                            else
                            {
                                CurrentScreen.TabOrder.RemoveAt(i);
                            }
                            
                        }
                    }
                }
                #endregion

                // Checks that the list contains any Items no need to make changes if their are no items to alter.                
                if (items == null || items.Count < 1) return;
                
                
                // Sets the current item to  IsCurrentItem = false
                SelectedItem.IsCurrentItem = false;
                // Stays 0 when the selected name is not in the reduced order, so Up then wraps to
                // the last entry.
                int position = 0;
                // First loop discovers position of selected item in the items list and updates variable SelectedItem.IsCuttentItem = false
                foreach (ScreenItem item in CurrentScreen.TabOrder)
                {
                    // Matching by name finds the entry even when TabOrder holds separate objects
                    // from ItemData.
                    if (item.name == SelectedItem.name)
                    {
                        position = CurrentScreen.TabOrder.IndexOf(item);
                        break;
                    }
                }

                // Sets the next up item in the list IsCurrentItem = true.
                // second loop then looks for it in the ItemData.
                if (position > 0)
                {
                    // The old selection returns to its normal texture; in the wrap branch below
                    // the item pass in Update resets it on the next frame instead.
                    SelectedItem.texture = SelectedItem.textureA;
                    foreach (ScreenItem item in CurrentScreen.ItemData)
                    {
                        // The new selection is taken from ItemData by name, and the SelectedItem
                        // setter raises ItemChangedEvent, so speech follows each step.
                        if (item.name == CurrentScreen.TabOrder[position - 1].name)
                        {
                            SelectedItem = item;
                            SelectedItem.texture = SelectedItem.textureB;
                        }
                    }
                }
                else
                {                    
                    foreach (ScreenItem item in CurrentScreen.ItemData)
                    {
                        if (item.name == CurrentScreen.TabOrder[CurrentScreen.TabOrder.Count - 1].name)
                        {
                            SelectedItem = item;
                            SelectedItem.texture = SelectedItem.textureB;
                        }
                    }
                }
                // Sets the Mouse pointer location to the location of the Selected Item
                Vector2 mousePos = DummyScreen.DeterminePositionOfItem(game, SelectedItem);

                // The pointer lands on the new item's top-left corner, which Rectangle.Contains
                // treats as inside, so on the next frame the item is hovered and a mouse click
                // acts on it; an item at x 0 or y 0 puts the pointer outside the area that allows
                // selection.
                Mouse.SetPosition((int)mousePos.X, (int)mousePos.Y);                
                // Assigns the new list to the tab order
                CurrentScreen.TabOrder = items;
            }
        }

        /// <summary>
        /// Moves the selection to the next TabOrder entry, wrapping from the last to the first, on
        /// the TabDown key edge or when the left stick crosses -0.5 downward or to the left; the
        /// HUD filtering and the restore of the full order work as in MenuTabUp.
        /// </summary>
        private void MenuTabDown(KeyboardState kState, GamePadState pState, Keys tabDown)
        {            
            //if there are no entries in the tab order then just skip this altogether
            if (CurrentScreen.TabOrder == null || CurrentScreen.TabOrder.Count() < 1) return;
            #region Check Hidden Hub Items
            // With no hub the count stays 0, so on the HUD the method returns before the hub lists
            // below are read.
            int HubVisible = 0;
            if (game.ConvoManager.CurrentConversationHub != null)
            foreach (HubItem hItem in game.ConvoManager.CurrentConversationHub.HubItems)
            {
                if (hItem.Item != null && hItem.Item.IsVisible == true)
                {
                    HubVisible++;
                }
            }
            if (game.ScreenManager.CurrentScreen.Name == "HUD" && HubVisible == 0)
            {
                return;
            }
            #endregion

            // The stick test needs the value below -0.5 now and above -0.5 in the previous frame,
            // so a held stick steps once.
            if ((kState.IsKeyDown(tabDown) && arcKeyState.IsKeyUp(tabDown) || ((pState.ThumbSticks.Left.Y < -0.5f) && (arcPadState.ThumbSticks.Left.Y > -0.5f)) ||
                    ((pState.ThumbSticks.Left.X < -0.5f) && ((arcPadState.ThumbSticks.Left.X > -0.5f)))))
            {
                // Full copy of the order, assigned back at the end so the HUD filtering lasts only
                // for this step.
                List<ScreenItem> items = new List<ScreenItem>();
                foreach (ScreenItem tabItem in CurrentScreen.TabOrder)
                {
                    items.Add(tabItem);
                }
                #region Check Hidden Hub Items
                // Entries are removed back to front for the same reason as in MenuTabUp, and a
                // removed selected entry hands the selection to the first remaining entry.
                if (game.ScreenManager.CurrentScreen.Name == "HUD")
                {
                    for (int i = CurrentScreen.TabOrder.Count - 1; i >= 0; i--)
                    {
                        bool hidden = true;
                        foreach (HubItem hItem in game.ConvoManager.CurrentConversationHub.HubItems)
                        {
                            // Writes every hub item's name to the debug output once per entry
                            // checked, on each step taken on the HUD.
                            System.Diagnostics.Debug.WriteLine(hItem.Name);
                            if (CurrentScreen.TabOrder[i].name == hItem.Item.name && hItem.Item.IsVisible == true)
                            {
                                hidden = false;
                            }
                        }
                        if (hidden && game.ConvoManager.CurrentConversationHub.HubItems.Count() > 0)
                        {
                            if (CurrentScreen.TabOrder[i].name == SelectedItem.name)
                            {

                                CurrentScreen.TabOrder.RemoveAt(i);
                                foreach (ScreenItem item in CurrentScreen.ItemData)
                                {

                                    if (item.name == CurrentScreen.TabOrder[0].name)
                                    {
                                        SelectedItem = item;
                                        SelectedItem.texture = SelectedItem.textureB;
                                    }
                                }
                            }
                            else
                            {
                                CurrentScreen.TabOrder.RemoveAt(i);
                            }

                        }
                    }
                }
                #endregion
                
                // Checks that the list contains any Items no need to make changes if their are no items to alter.                                
                if (items == null || items.Count < 1) return;
                
                // Sets the current item to  IsCurrentItem = false
                SelectedItem.IsCurrentItem = false;
                // Stays 0 when the selected name is not in the order, so Down then moves to entry
                // 1, or wraps to entry 0 when only one entry remains.
                int position = 0;
                // First loop discovers position of selected item in the items list and updates variable SelectedItem.IsCuttentItem = false
                foreach (ScreenItem item in CurrentScreen.TabOrder)
                {
                    if (item.name == SelectedItem.name)
                    {
                        position = CurrentScreen.TabOrder.IndexOf(item);
                        break;
                        
                    }
                }

                // Sets the next up item in the list IsCurrentItem = true.
                // second loop then looks for it in the ItemData.
                if (position < CurrentScreen.TabOrder.Count - 1)
                {
                    // The old selection returns to its normal texture before the next entry is
                    // highlighted; in the wrap branch Update's item pass resets it on the next
                    // frame.
                    SelectedItem.texture = SelectedItem.textureA;
                    foreach (ScreenItem item in CurrentScreen.ItemData)
                    {
                        if (item.name == CurrentScreen.TabOrder[position + 1].name)
                        {
                            SelectedItem = item;
                            SelectedItem.texture = SelectedItem.textureB;
                        }

                    }
                }
                else
                {
                    // Wrapping from the last entry picks entry 0 by name from ItemData and raises
                    // ItemChangedEvent through the setter.
                    foreach (ScreenItem item in CurrentScreen.ItemData)
                    {
                        if (item.name == CurrentScreen.TabOrder[0].name)
                        {
                            SelectedItem = item;
                            SelectedItem.texture = SelectedItem.textureB;
                        }

                    }
                }
                // Sets the Mouse pointer location to the location of the Selected Item
                Vector2 mousePos = DummyScreen.DeterminePositionOfItem(game, SelectedItem);

                // Places the pointer on the new item's top-left corner, inside its hit box, so the
                // next frame hovers the item that navigation chose.
                Mouse.SetPosition((int)mousePos.X, (int)mousePos.Y);                
                // Assigns the new list to the tab order
                CurrentScreen.TabOrder = items;
            }
        }


        /// <summary>
        /// First jumps to item.goScreen when it is not -1, then runs the item's named function, so
        /// one item can do both. An id missing from ScreenIdDictionary throws here before the
        /// function runs.
        /// </summary>
        public void PerformSelection(ScreenItem item, Game1 game)
        {
            // stops this from happening when the window is out of focus
            if (!game.IsActive || Form.ActiveForm != Control.FromHandle(game.Window.Handle) as Form)
                return;          
            // Go to a different screen
            if (item.goScreen != -1)
            {
                // The setter raises ScreenChangedEvent, which selects the new screen's start item
                // and applies its environment and camera.
                CurrentScreen = ScreenIdDictionary[item.goScreen];

                // When game.builder is set, its current screen and its screen selection box are
                // kept in step with the jump.
                if (game.builder != null)
                {
                    game.builder.CurrentScreen = CurrentScreen;
                    game.builder.ScreenSelectionBox.SelectedItem = CurrentScreen.Name;
                }
            }

            // Adhoc routines - needs to be referenced better...
            if (item.function != "None" && item.function != "")
            {
                // "None" and an empty string both mean no function; any other name is logged
                // before the switch.
                System.Diagnostics.Debug.WriteLine("Function called: " + item.function);
                int ConvoID;
                string hubstring;
                int hubID;
                 // "Custom" and any name not listed both go to
                 // ScreenFunctions.PerformCustomFunction, but only the default branch catches its
                 // exceptions.
                 switch (item.function)
                {
                    case "Custom":
                        PerformCustomFunction(item, game);
                        break;                    
                    case "Quit":
                        game.Exit();
                        break;                        
                    case "Back":
                        // While paused, Back clears the pause, and the pause handler returns to
                        // the screen before the pause screen; otherwise it returns to
                        // PreviousScreen by name. Since that jump records the current screen as
                        // previous, repeated Back alternates: going from A to B, Back shows A and
                        // Back again shows B.
                        if (IsPaused)
                        {
                            IsPaused = !IsPaused;
                        }
                        else
                        {
                            if (PreviousScreen != null)
                            {
                                        foreach (DummyScreen screen in ScreenIdDictionary.Values)
                                        {
                                            if (screen.Name == PreviousScreen.Name)
                                            {
                                                CurrentScreen = screen;
                                                ResumeGamePlay(CurrentScreen);
                                                // Returning here skips the break below, as there is
                                                // nothing left for this method to do.
                                                return;
                                            }
                                        }
                            }
                                
                            else{
                                System.Diagnostics.Debug.WriteLine("Error: No previous screen found!");
                            }
                        }
                         break;
                     case "FullScreenToggle":
                        //toggle full screen
                        ShellTools.ToggleFullScreen(game);
                        break;
                     case "ResolutionToggle":
                        // Matches the text form of the stored resolution and steps through a fixed
                        // cycle, 800x480 to 800x600 to 1024x768 to 1280x720 and back to 800x480;
                        // any other resolution is left unchanged.
                        switch (game.settings.Resolution.ToString())
                        {
                            case "{X:800 Y:480}":
                                ShellTools.UpdateResolution(game, "800x600");
                                break;
                            case "{X:800 Y:600}":
                                ShellTools.UpdateResolution(game, "1024x768");
                                break;
                            case "{X:1024 Y:768}":
                                ShellTools.UpdateResolution(game, "1280x720");
                                break;
                            case "{X:1280 Y:720}":
                                ShellTools.UpdateResolution(game, "800x480");
                                break;
                            default:
                                break;
                        }
                        break;
                    case "StartGame":
                        // The input manager starts first, then the scenario manager's new game,
                        // then the custom script's start when one is present.
                        game.InputManager.StartGame();
                        game.ScenarioManager.NewGame();
                        if (game.CustomScript != null)
                        {
                            game.CustomScript.StartGame();
                        }
                        break;
                    case "TTS-Toggle":
                        System.Diagnostics.Debug.WriteLine("TTS-Tog");
                        break;
                    case "ResumeGame":
                        game.ScenarioManager.ResumeGame();
                        break;
                    case "LoadEntryHub":
                        // no case anymore
                        break;
                    case "LoadCurrentHub":
                        // no case anymore
                        break;
                    case "LoadNamedHub":
                        // no case anymore
                        break;
                        
                    case "ResumeNamedConvo":
                       // no case anymore
                        break;
                    // item.CustomFunction holds the conversation's name; an unknown name gives -1
                    // and the current conversation is left unchanged.
                    case "LoadNamedConvo":
                        ConvoID = game.ConvoManager.GetConvoListIdFromName(item.CustomFunction);
                        if (item.CustomFunction != null && ConvoID != -1)
                        {
                            
                            game.ConvoManager.CurrentConversation = game.ConvoManager.ConversationData.Conversations[ConvoID];
                            // The entry hub is found by name; an entry hub name that no longer
                            // matches, or no entry hub at all, falls back to hub 0 of the
                            // conversation.
                            if (game.ConvoManager.CurrentConversation.ConvoEntryHub != null)
                            {
                                hubstring = game.ConvoManager.CurrentConversation.ConvoEntryHub;
                                hubID = game.ConvoManager.GetHubIdFromHubName(hubstring);
                                if (hubID != -1)
                                {
                                game.ConvoManager.CurrentConversationHub = game.ConvoManager.CurrentConversation.ConversationHubs[hubID];
                                System.Diagnostics.Debug.WriteLine("Entry hub defined and loaded");
                                }
                                else
                                {
                                    game.ConvoManager.CurrentConversationHub = game.ConvoManager.CurrentConversation.ConversationHubs[0];
                                    System.Diagnostics.Debug.WriteLine("Entry hub defined out of date, loading default");
                                }
                            }
                            else
                            {
                                System.Diagnostics.Debug.WriteLine("No Entry hub defined!");
                                game.ConvoManager.CurrentConversationHub = game.ConvoManager.CurrentConversation.ConversationHubs[0];
                            }
                            
                        }

                        else
                        {                            
                            // conversation name not found in list
                            System.Diagnostics.Debug.WriteLine("Conversation Name " + item.CustomFunction + " is not valid");
                        }
                        break;
                       
                    // Each spoke function passes its slot code together with the matching wheel
                    // location to ConvoUpdateCall.
                    case "SpokeTL":
                        game.ConvoManager.ConvoUpdateCall("TL", WheelLocation.TL);
                        break;
                    case "SpokeML":
                        game.ConvoManager.ConvoUpdateCall("ML", WheelLocation.ML);
                        break;
                    case "SpokeBL":
                        game.ConvoManager.ConvoUpdateCall("BL", WheelLocation.BL);

                        break;
                    case "SpokeTR":
                        game.ConvoManager.ConvoUpdateCall("TR", WheelLocation.TR);

                        break;
                    case "SpokeMR":
                        game.ConvoManager.ConvoUpdateCall("MR", WheelLocation.MR);

                        break;
                    case "SpokeBR":
                        game.ConvoManager.ConvoUpdateCall("BR", WheelLocation.BR);

                        break;
                    // An unlisted name is handed on as a custom function, and an exception there
                    // is logged as an undefined function rather than stopping the frame.
                    default:
                        try
                        {
                            PerformCustomFunction(item, game);
                        }
                        catch
                        {
                            //Function not defined                            
                            System.Diagnostics.Debug.WriteLine("Function not defined!");
                        }
                        break;
                 }                
            }
        }

        /// <summary>
        /// Forwards to ScreenFunctions.PerformCustomFunction; the item carries whatever that
        /// function needs.
        /// </summary>
        public void PerformCustomFunction(ScreenItem item, Game1 game)
        {
            ScreenFunctions.PerformCustomFunction(item, game);
        }

        /// <summary>
        /// Returns the first key in the pressed list, skipping a leading Keys.None, or Keys.None
        /// when nothing is pressed; it reads its own fresh keyboard state.
        /// </summary>
        public Keys GetCurrentKey()
        {
          Keys[] pressedKeys;
          Keys key = Keys.None;

          pressedKeys = Keyboard.GetState().GetPressedKeys();

          if (pressedKeys.Count() > 0)
          {
                  if (pressedKeys[0] != Keys.None)
                  {
                      key = pressedKeys[0];
                  }
                  else if (pressedKeys[0] == Keys.None && pressedKeys.Count() > 1)
                  {
                      key = pressedKeys[1];
                  }
          }
          return key;
        }

        
        /// <summary>
        /// Does nothing unless game.AutoSaveUpdates is set; otherwise it writes ScreenData to
        /// game.ScreenDataLoc through DataManager.SavePathStorage.
        /// </summary>
        public void UpdateScreenData()
        {
            if (game.AutoSaveUpdates)
            {
                ScreenData screenData = new ScreenData();
                foreach (KeyValuePair<string, DummyScreen> ScreenSet in ScreenNameDictionary)
                {
                    screenData.ScreenList = new List<DummyScreen>();
                    screenData.ScreenList.Add(ScreenSet.Value);                     
                }
                DataManager.SavePathStorage<ScreenData>(ScreenData, game.ScreenDataLoc); 
            }           
        }

        #region helper methods
        /// <summary>
        /// Returns the index in CurrentScreen.ItemData of the first item with this name, or -1 when
        /// none has it.
        /// </summary>
        public int GetItemIDFromItemListByName(String name)
        {
            int id = -1;
            for (int i = 0; i < CurrentScreen.ItemData.Count(); i++)
            {
                if (CurrentScreen.ItemData[i].name == name)
                {
                    id = i;
                    break;
                }
            }
            return id;
        }
        /// <summary>
        /// Returns the first item with this name on the current screen, or a new empty ScreenItem
        /// rather than null, so a caller detects a miss by checking the returned name.
        /// </summary>
        public ScreenItem GetItemObjectFromItemListByName(String name)
        {
            ScreenItem item = new ScreenItem();
            for (int i = 0; i < CurrentScreen.ItemData.Count(); i++)
            {
                if (CurrentScreen.ItemData[i].name == name)
                {
                    item = CurrentScreen.ItemData[i];
                    break;
                }
            }
            return item;
        }
        #endregion
        /// <summary>
        /// Each texture is one pixel set with SetData and needs the game's graphics device; a reset
        /// replaces all three with new ones.
        /// </summary>
        public void BuildDebugTextures()
        {
            DebugTexture = new Texture2D(game.GraphicsDevice, 1, 1);
            DebugTexture.SetData(new Color[] { Color.White });

            DebugTextureOne = new Texture2D(game.GraphicsDevice, 1, 1);
            DebugTextureOne.SetData(new Color[] { Color.AliceBlue });

            DebugTextureTwo = new Texture2D(game.GraphicsDevice, 1, 1);
            DebugTextureTwo.SetData(new Color[] { Color.AliceBlue });
        }

        /// <summary>
        /// Names are content pipeline asset paths; ContentManager caches loaded assets, so a second
        /// reset gets the same font objects back.
        /// </summary>
        public void LoadSpriteFonts()
        {
            Font1 = game.Content.Load<SpriteFont>("fonts/Courier New 14pt");
            Font2 = game.Content.Load<SpriteFont>("fonts/Courier New 28pt");
            Font3 = game.Content.Load<SpriteFont>("fonts/Calibri 18pt");
            Font4 = game.Content.Load<SpriteFont>("fonts/Calibri 26pt");
            Font5 = game.Content.Load<SpriteFont>("fonts/Calibri Big");
        }

        /// <summary>
        /// Returns the cached texture for name, loading it once: first through the content
        /// pipeline, and on any failure from the file loc plus name with backslashes turned into
        /// the platform separator, so "Images\" and "menu\btn.png" read Images/menu/btn.png where
        /// the separator is a slash. The cache key is name alone, so the same name under another
        /// loc returns the first texture.
        /// </summary>
        public Texture2D LoadTexture(string name, string loc)
        {
            if (!imageDictionary.ContainsKey(name))
            {                
                try
                {
                    System.Console.WriteLine("Loading new texture");
                    Texture2D texture = game.Content.Load<Texture2D>(name);
                    imageDictionary.Add(name, texture);
                    return texture;
                }
                catch
                {                    
                    // An exception from opening or decoding the file is not caught here, so it
                    // reaches the caller.
                    using (Stream titleStream = File.OpenRead((loc + name).Replace('\\', Path.DirectorySeparatorChar)))
                    {
                        Texture2D texture = Texture2D.FromStream(game.graphics.GraphicsDevice, titleStream);
                        imageDictionary.Add(name, texture);
                        return texture;
                    }                    
                }
            }
            else
            {
                    System.Console.WriteLine("Loading existing texture");
                    return imageDictionary[name];
            }                      
       }

        /// <summary>
        /// Picks the scenario language's data and rebuilds the id and name lookups, the texture
        /// cache, missing tab orders and the entry, pause and game screens. A missing language
        /// shows a message and requests the game to exit.
        /// </summary>
        public void LoadScreenDataCurrentLanguage()
        {

            try
            {
                ScreenData = ScreenDataDictionary[game.ScenarioLanguage];
                System.Diagnostics.Debug.WriteLine("Assign Screen Data for: " + game.ScenarioLanguage);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Failed to assign Screen Data for: " + game.ScenarioLanguage);
                MessageBox.Show("Failed to assign language data \n\r The application will now close!");
                game.Exit();
            }
                

            // Both lookups are recreated, so screens from an earlier language or scenario do not
            // remain after a reset.
            ScreenIdDictionary = new Dictionary<int, DummyScreen>();
            ScreenNameDictionary = new Dictionary<string, DummyScreen>();

            foreach (DummyScreen screen in ScreenData.ScreenList)
            {
                ScreenIdDictionary.Add(screen.ScreenID, screen);
                ScreenNameDictionary.Add(screen.Name, screen);
            }
            #region Bindings
            // Textures load before the tab orders are built; PopulateTextureDictionary walks
            // ScreenIdDictionary, which the loop above has just filled.
            PopulateTextureDictionary();

            // A screen with no tab order gets one made of its buttons and inputs in ItemData
            // order, so ItemData [label, button Start, input Name, button Quit] gives [Start,
            // Name, Quit]; a screen that already lists entries keeps its own order.
            foreach (DummyScreen screen in ScreenData.ScreenList)
            {
                if (screen.TabOrder == null || screen.TabOrder.Count < 1)
                {
                    if (screen.TabOrder == null) { screen.TabOrder = new List<ScreenItem>(); }
                    foreach (ScreenItem item in screen.ItemData)
                    {
                        if (item.type == ElementType.Button || item.type == ElementType.Input)
                        {
                            screen.TabOrder.Add(item);
                        }
                        
                    }
                }                
            }
            #endregion
            
            // An entry or pause id missing from the lookup throws KeyNotFoundException out of the
            // reset, since neither line is inside the try below.
            EntryScreen = ScreenIdDictionary[ScreenData.EntryScreenID];
            PauseScreen = ScreenIdDictionary[ScreenData.PauseScreenID];            

            // The game screen is found by name, falling back to screen id 0 when the name is
            // absent or unknown; if no screen has id 0, the exception is logged and GameScreen
            // keeps its previous value.
            try
            {
                int id = -1;
                if (ScreenData.GameScreen != null)
                {
                    id = GetScreenIdFromName(ScreenData.GameScreen.Name);
                }
                if (id != -1)
                {
                    GameScreen = ScreenIdDictionary[id];
                }
                else
                {
                    GameScreen = ScreenIdDictionary[0];
                    System.Diagnostics.Debug.WriteLine("Overriding GameScreen ID as value not found");
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("GameScreen Definition Error!");
            }
            
            

        }

        /// <summary>
        /// Returns the ScreenID of the first screen in ScreenData.ScreenList with this name, or -1
        /// when none matches.
        /// </summary>
        public int GetScreenIdFromName(string name)
        {
            int id = -1;
            foreach (DummyScreen screen in ScreenData.ScreenList)
            {                
                if (screen.Name == name)
                {
                    id = screen.ScreenID;                    
                    break;
                }
            }
            return id;
        }

        /// <summary>
        /// Starts a fresh cache, then loads each non-empty texture slot, the current one and A to
        /// D, of every item on every screen; a name already cached is reused rather than loaded
        /// again.
        /// </summary>
        public void PopulateTextureDictionary()
        {
            imageDictionary = new Dictionary<string, Texture2D>();
            foreach (DummyScreen screen in ScreenIdDictionary.Values)
            {
                foreach (ScreenItem item in screen.ItemData)
                {
                    if (item.texture != "")
                    {
                        LoadTexture(item.texture, "Images\\");
                    }

                    if (item.textureA != "")
                    {
                        LoadTexture(item.textureA, "Images\\");
                    }
                    if (item.textureB != "")
                    {
                        LoadTexture(item.textureB, "Images\\");
                    }
                    if (item.textureC != "")
                    {
                        LoadTexture(item.textureC, "Images\\");
                    }
                    if (item.textureD != "")
                    {
                        LoadTexture(item.textureD, "Images\\");
                    }
                }
            }
        }

        // This is added to allow for language and scenario changes after the game object is instantiated but without reloading the game
        //this also works with external scenarios aswell, they will be treated the same as internal scenarios in terms of handling the XML structure
        //Sadly this might not be true if you try to load a revision of the carrier structure when its not supported by the invoking game id/version pair

        public ScreenData NaturalScreenData;
        /// <summary>
        /// DefaultScreenData holds the set for the language named "Default" and NaturalScreenData
        /// the set for game.ScenarioLanguage, both assigned in LoadScreenDataAll.
        /// </summary>
        public ScreenData DefaultScreenData;
        public DummyScreen NaturalScreen;
        public DummyScreen DefaultScreen;
        /// <summary>
        /// Both paths are built in ResetScreenManager: this one for the scenario language, the next
        /// one for the "Default" language folder, each for the current scenario location.
        /// </summary>
        public string NaturalDataPath;
        public string DefaultDataPath;
        
       
       

        #region new screen data creation util method
        /// <summary>
        /// Builds a two-screen set with ids 0 and 1, each holding one text item at (100,100),
        /// leaves it in the ScreenData field and saves it to file, so the next load of that path
        /// finds data.
        /// </summary>
        public void GenerateDefaultScreenData(string file)
        {
            ScreenData = new ScreenData();

            ScreenData.ScreenList = new List<DummyScreen>();            
            ScreenData.ScreenList.Add(new DummyScreen("Screen One", 0));
            ScreenData.ScreenList.Add(new DummyScreen("Screen Two", 1));

            ScreenData.ScreenList[0].ItemData = new List<ScreenItem>();
            ScreenData.ScreenList[1].ItemData = new List<ScreenItem>();

            ScreenItem itemOne = new ScreenItem();
            // The item is added before its fields are set; the list holds a reference to the same
            // object, so the assignments below show in the saved data.
            ScreenData.ScreenList[0].ItemData.Add(itemOne);
            itemOne.Position = new Vector2(100,100);
            itemOne.Origin = new Vector2(0, 0);
            itemOne.ItemType = "Text";
            itemOne.name = "Test Text 1";

            ScreenItem itemTwo = new ScreenItem();
            ScreenData.ScreenList[1].ItemData.Add(itemTwo);
            itemTwo.Position = new Vector2(100, 100);
            itemTwo.Origin = new Vector2(0, 0);           
            itemTwo.ItemType = "Text";
            itemTwo.name = "Test Text 2";

            // The file is written with the same DataManager used for loading, which is how a
            // language that failed to load gets a file for the next run.
            DataManager.SavePathStorage<ScreenData>(ScreenData, file);                       
        }
        #endregion
    }
}
