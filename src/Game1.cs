/*
 * Game loop for a scenario player that also hosts authoring forms. Initialize loads app settings
 * and sets the language, whose setter raises LanguageChangedEvent and so derives the screen and
 * model data paths. LoadContent forces scenario 5, checks the language, builds the managers in a
 * fixed order and raises GameLoadedEvent false before and true after. Update and Draw hand each
 * frame to the managers and skip it while screen data is loading. ResetTheSystem reruns
 * LoadContent so authoring changes can be applied at runtime.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XNA_Engine_5_0_0
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Created in the constructor because XNA needs the graphics device manager before
        /// Initialize runs.
        /// </summary>
        public GraphicsDeviceManager graphics;
        public SpriteBatch spriteBatch;

        /// <summary>
        /// Filled in Initialize from isolated storage at AppSettingsLoc; language, TTS and scenario
        /// id come from it.
        /// </summary>
        public AppSettings settings;

        #region Collection Manager Objects
        public ScreenManager ScreenManager;
        public EnviroManager EnviroManager;
        public CameraManager CameraManager;
        public ConvoManager ConvoManager;
        public CharManager CharManager;
        public InputManager InputManager;
        public ScenarioManager ScenarioManager;
        public TTSManager TTSManager;
        #endregion Overall Data Managers (Lists that hold data)

        public DefaultModel CurrentModel { get; set; }
        public DefaultCamera CurrentCamera { get; set; }
        public DummyEnvironment CurrentEnvironment { get; set; }
        public DummyScreen CurrentDisplay { get; set; }


        public delegate void LanguageChangedEventHandler(string language);
        public event LanguageChangedEventHandler LanguageChangedEvent;

        #region Supported Languages
        /// <summary>
        /// Matches the cases LoadContent accepts; any other language is replaced by "Default".
        /// </summary>
        public List<string> SupportedLanguages = new List<string>() { "Default", "English", "Dutch", "Lithuanian", "Greek" };
        private string scenarioLanguage;
        

        /// <summary>
        /// Every set raises LanguageChangedEvent with the new value, even when it equals the old
        /// one.
        /// </summary>
        public string ScenarioLanguage
        {
            get
            {
                return scenarioLanguage;
            }
            set
            {
                scenarioLanguage = value;
                if (LanguageChangedEvent != null) LanguageChangedEvent(ScenarioLanguage);
            }
        }
        #endregion

        #region Events
        public delegate void DataPathChangedEventHandler(string type, string dataPath);
        public event DataPathChangedEventHandler DataPathChangedEvent;

        private string screenDataLoc;
        private string modelDataLoc;
        private string convoDataLoc;

        /// <summary>
        /// Each of the three path setters raises DataPathChangedEvent with a type tag, "screen",
        /// "model" or "convo", followed by the new path.
        /// </summary>
        public string ScreenDataLoc
        {
            get
            {
                return screenDataLoc;
            }
            set
            {
                screenDataLoc = value;
                if (DataPathChangedEvent != null) DataPathChangedEvent("screen", screenDataLoc);
            }
        }
        public string ModelDataLoc
        {
            get
            {
                return modelDataLoc;
            }
            set
            {
                modelDataLoc = value;
                if (DataPathChangedEvent != null) DataPathChangedEvent("model", modelDataLoc);
            }
        }
        public string ConvoDataLoc
        {
            get
            {
                return convoDataLoc;
            }
            set
            {
                convoDataLoc = value;
                if (DataPathChangedEvent != null) DataPathChangedEvent("convo", convoDataLoc);
            }
        }

        public delegate void DataSaveEventHandler(string type);
        public event DataSaveEventHandler DataSavedEvent;

        public delegate void GameLoadedEventHandler(bool state);
        public event GameLoadedEventHandler GameLoadedEvent;

        /// <summary>
        /// Copied from settings in Initialize.
        /// </summary>
        public bool TTS = false;
        #endregion

        public string AppSettingsLoc = "PauseAppSettings.xml";
        public string ScenarioDefinitionLoc = string.Empty;
        public string ScenarioLocation = string.Empty;

        #region Miscellaneous Controls
        //link objects
        public int CurrentScreenID;
        public AuthoringEvents AuthoringEvents;
        public OverviewAuthor AuthoringTools;
        public DebugDraw debugDraw;
        public CustomDefault CustomScript;

        /// <summary>
        /// Creates AuthoringEvents and the overview form only when missing, then restores, shows
        /// and focuses the form. If any of those calls throws, the form is closed and dropped, and
        /// the method calls itself to build a fresh one.
        /// </summary>
        public void OpenAuthoringTools()
        {
            if (AuthoringEvents == null) AuthoringEvents = new AuthoringEvents(this);
            if (AuthoringTools == null)
            {
                AuthoringTools = new OverviewAuthor(this);
                AuthoringTools.Show();
            }
            try
            {
                AuthoringTools.WindowState = System.Windows.Forms.FormWindowState.Normal;
                AuthoringTools.Show();
                AuthoringTools.Activate();
            }
            catch (Exception)
            {
                AuthoringTools.Close();
                AuthoringTools = null;
                OpenAuthoringTools();
            }
        }

        public bool AutoSaveUpdates = true;
        public string BuildMode = "Play";

        /// <summary>
        /// Used in Draw as the key into ScreenIdDictionary to choose the clear colour.
        /// </summary>
        public int CurrentScreen = 0;
        public bool IsPaused = false;
        public bool AuthoringMode = false;

        public Main builder;

        // sandbox test variables
        public DummyScreen ArcScreen;
        public Conversation ArcConvo;
        public ConversationHub ArcHub;
        public bool PlayingConversation = false;
        public int ScenarioSub = 0;
        public bool IsGameLoaded = false;
        #endregion

        #region Intialise Game
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
        }

        protected override void Initialize()
        {
            // Subscribed before the first raise, so IsGameLoaded is set to false here.
            GameLoadedEvent += Game1_GameLoadedEvent;

            if (GameLoadedEvent != null) GameLoadedEvent(false);

            settings = DataManager.LoadIsolatedStorage<AppSettings>(AppSettingsLoc);

            ShellTools.UpdateResolution(this);
            ShellTools.UpdateMouseVisibility(this);

            // Both branches choose "Scenario5". It must be set before ScenarioLanguage below,
            // because the language handler builds paths from it.
            switch (settings.ScenarioID)
            {
                case 5:
                    ScenarioLocation = "Scenario5";
                    break;
                default:
                    ScenarioLocation = "Scenario5";
                    break;
            }

            // These handlers are attached before ScenarioLanguage is assigned, so that assignment
            // already runs Game1_LanguageChangedEvent and logs the two path changes.
            LanguageChangedEvent += Game1_LanguageChangedEvent;
            DataPathChangedEvent += Game1_DataPathChangedEvent;
            DataSavedEvent += Game1_DataSavedEvent;

            ScenarioLanguage = settings.Language;
            TTS = settings.TTS;

            System.Diagnostics.Debug.WriteLine("Language: " + ScenarioLanguage);

            debugDraw = new DebugDraw(GraphicsDevice);

            base.Initialize();
        }

        /// <summary>
        /// Writes a differing language back to settings and saves it, then rebuilds the screen and
        /// model paths. With "Dutch" and "Scenario5" the screen path is
        /// Xml\Dutch\Scenario5\ScreenData.xml and the model path is
        /// Xml\Common\Scenario5\ModelData.xml; only the screen path depends on the language.
        /// </summary>
        public void Game1_LanguageChangedEvent(string language)
        {
            System.Diagnostics.Debug.WriteLine("Language: " + ScenarioLanguage);
            System.Diagnostics.Debug.WriteLine("Settings: " + settings.Language);

            if (settings.Language != ScenarioLanguage)
            {
                settings.Language = ScenarioLanguage;
                DataManager.SaveAppSettings(this);
                System.Diagnostics.Debug.WriteLine("Updated Game Settings");
            }

            ScreenDataLoc = "Xml\\" + ScenarioLanguage + "\\" + ScenarioLocation + "\\ScreenData.xml";
            ModelDataLoc = "Xml\\Common\\" + ScenarioLocation + "\\ModelData.xml";

            System.Diagnostics.Debug.WriteLine("Updated Data Paths");

        }

        public void Game1_DataPathChangedEvent(string type, string path)
        {
            System.Diagnostics.Debug.WriteLine("DataPathChange: " + type);
            System.Diagnostics.Debug.WriteLine(path);
        }

        /// <summary>
        /// After any data save, the open overview form is refreshed so it shows the saved data.
        /// </summary>
        public void Game1_DataSavedEvent(string type)
        {
            if (AuthoringTools != null)
            {
                AuthoringTools.PopulatePropertyFields();
            }
        }

        /// <summary>
        /// Keeps IsGameLoaded in step with the event. On true it calls the custom script. If
        /// CustomScript is null or the call throws, the error is only written to the debug output.
        /// </summary>
        public void Game1_GameLoadedEvent(bool state)
        {
            IsGameLoaded = state;
            if (state)
            {
                try
                {
                    CustomScript.OnGameLoaded();
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.WriteLine("Failed to call custom script loaded");
                    System.Diagnostics.Debug.WriteLine(e.Message.ToString());
                }
            }
        }

        protected override void LoadContent()
        {
            // Marks the game as not loaded during a reload started by ResetTheSystem.
            if (GameLoadedEvent != null) GameLoadedEvent(false);

            try
            { settings.ScenarioID = 5; }
            catch { System.Diagnostics.Debug.WriteLine("Cannot set scenario"); }

            // CustomScript is assigned only in the case-5 branch; the default branch leaves it as
            // it was.
            switch (settings.ScenarioID)
            {
                case 5:
                    ScenarioLocation = "Scenario5";
                    CustomScript = new CustomFive(this);
                    break;
                default:
                    ScenarioLocation = "Scenario5";
                    break;
            }

            //check for correct language and input file defs
            switch (ScenarioLanguage)
            {
                case "Default":
                    break;
                case "English":
                    break;
                case "Dutch":
                    break;
                case "Lithuanian":
                    break;
                case "Greek":
                    break;
                default:
                    ScenarioLanguage = "Default";
                    break;
            }

            // The paths are set again here, together with the scenario definition path, so they
            // reflect the checked language and location before the managers read them.
            ScreenDataLoc = "Xml\\" + ScenarioLanguage + "\\" + ScenarioLocation + "\\ScreenData.xml";
            ModelDataLoc = "Xml\\Common\\" + ScenarioLocation + "\\ModelData.xml";
            ScenarioDefinitionLoc = "Xml\\Common\\" + ScenarioLocation + "\\ScenarioData.xml";

            // The managers are built in a fixed order, and each receives this game. If a
            // constructor throws, the ones after it are not created and the error is only logged.
            try
            {
                TTSManager = new TTSManager(this);
                System.Diagnostics.Debug.WriteLine("Loaded TTS Manager");
                ScreenManager = new ScreenManager(this);
                System.Diagnostics.Debug.WriteLine("Loaded ScreenManager");
                EnviroManager = new EnviroManager(this);
                System.Diagnostics.Debug.WriteLine("Loaded EnviroManager");
                CameraManager = new CameraManager(this);
                System.Diagnostics.Debug.WriteLine("Loaded CameraManager");
                ConvoManager = new ConvoManager(this);
                System.Diagnostics.Debug.WriteLine("Loaded ConvoManager");
                CharManager = new CharManager(this);
                System.Diagnostics.Debug.WriteLine("Loaded CharManager");
                InputManager = new InputManager(this);
                System.Diagnostics.Debug.WriteLine("Loaded InputManager");
                ScenarioManager = new ScenarioManager(this);
                System.Diagnostics.Debug.WriteLine("Loaded ScenarioManager");

                ConvoManager.InitialiseSpeechTrigger();
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Error Initialising Managers");
                System.Diagnostics.Debug.WriteLine(e.Message.ToString());
            }

            System.Diagnostics.Debug.WriteLine("Created Managers");

            // Built here with the builder reference. This replaces any AuthoringEvents instance
            // that OpenAuthoringTools created earlier.
            AuthoringEvents = new AuthoringEvents(this, builder);
            ShellTools.ToggleFullScreen(this, false);

            ScreenManager.InitialiseScreens();

            spriteBatch = new SpriteBatch(GraphicsDevice);            
            ScreenManager.IsPaused = false;

            if (AuthoringTools != null) AuthoringTools.Show();
            // A fresh DefaultScenario is assigned on every load, so ResetTheSystem also restarts
            // the scenario.
            ScenarioManager.CurrentScenario = new DefaultScenario();

            // Signals that loading has finished, which sets IsGameLoaded and runs the custom
            // script's OnGameLoaded.
            if (GameLoadedEvent != null) GameLoadedEvent(true);
        }

        //also allows authoring mode to do things at runtime
        public void ResetTheSystem()
        {
            LoadContent();
        }

        public Game1 ResetTheSystemAndGetGame()
        {
            LoadContent();

            return this;
        }
        #endregion

        protected override void UnloadContent()
        {
            // Stops any queued speech before unloading. A failure to cancel is logged and does not
            // stop the unload.
            if (TTSManager != null)
            {
                if (TTSManager.Reader != null)
                {
                    try
                    {
                        TTSManager.Reader.SpeakAsyncCancelAll();
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Debug.WriteLine("Failed to cancel reader!");
                        System.Diagnostics.Debug.WriteLine(e.Message.ToString());
                    }
                }
            }

            // Reports the game as unloaded, then detaches this class's own handler so later raises
            // no longer reach it.
            if (GameLoadedEvent != null)
            {
                GameLoadedEvent(false);
                GameLoadedEvent -= Game1_GameLoadedEvent;
            }
        }

        protected override void Update(GameTime gameTime)
        {
            // No update runs while screen data is loading, so the managers never see a partly
            // loaded state.
            if (ScreenManager.LoadingScreenData) return;

            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
                this.Exit();

                // Each manager is updated in its own try block, so an exception in one is logged
                // and the rest still run in this order: screen, scenario, input, environment,
                // camera, conversation.
                try { ScreenManager.Update(gameTime, this); }
                catch (Exception e) { ThrowDebugMessage("Error updating screen manager: " + e.Message.ToString()); }

                try { ScenarioManager.Update(gameTime); }
                catch (Exception e) { ThrowDebugMessage("Error updating scenario manager: " + e.Message.ToString()); }

                 try { InputManager.Update(gameTime); }
                catch (Exception e) { ThrowDebugMessage("Error updating input manager: " + e.Message.ToString()); }

                try { EnviroManager.Update(gameTime, this); }
                catch (Exception e) { ThrowDebugMessage("Error updating enviro manager: " + e.Message.ToString()); }

                try { CameraManager.Update(gameTime, this); }
                catch (Exception e) { ThrowDebugMessage("Error updating camera manager: " + e.Message.ToString()); }

                try { ConvoManager.Update(gameTime); }
                catch (Exception e) { ThrowDebugMessage("Error updating convo manager: " + e.Message.ToString()); }

                // The custom script update is outside any try block, so an exception here reaches
                // the game loop.
                if (CustomScript != null) CustomScript.Update(gameTime);

                base.Update(gameTime);
        }

        /// <summary>
        /// Only writes the message to the debug output; despite the name, nothing is thrown.
        /// </summary>
        private void ThrowDebugMessage(string msg)
        {
            System.Diagnostics.Debug.WriteLine(msg);
        }

        #region Drawing
        protected override void Draw(GameTime gameTime)
        {
            if(ScreenManager.LoadingScreenData) return;

            try
            {
                // Clears to the current screen's background colour; if the lookup fails, for
                // example because CurrentScreen is not a key, CornflowerBlue is used.
                Color BgColor = ScreenManager.ScreenIdDictionary[CurrentScreen].BackgroundColor;
                GraphicsDevice.Clear(BgColor);
            }
            catch
                { GraphicsDevice.Clear(Color.CornflowerBlue); }

            // SpriteBatch changes blend, depth and sampler state, so these are reset each frame
            // before the 3D models draw.
            graphics.GraphicsDevice.BlendState = BlendState.AlphaBlend;
            graphics.GraphicsDevice.DepthStencilState = DepthStencilState.Default;
            graphics.GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;

            //draw models etc
            EnviroManager.Draw(gameTime, spriteBatch, this);
            //draw 2d
            spriteBatch.Begin();
            // The 2D screens are drawn after the 3D environment, so they appear on top of it.
            ScreenManager.Draw(gameTime, spriteBatch, this);
            spriteBatch.End();

            base.Draw(gameTime);
        }
        #endregion
    }
}
