/*
 * Loads a scenario's data when constructed, falling back to generated defaults, and tracks the
 * current scenario and a progress number. Setting either one raises an event, and the manager
 * registers its own logging handlers for both. NewGame and ResumeGame place the mouse, player and
 * camera from the stored start or saved pose. They then set progress, which in turn raises the
 * update event. Saving writes the whole data object to the path chosen at load time.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace XNA_Engine_5_0_0
{
    public class ScenarioManager
    {
        public Game1 Game;
        private ScenarioData _scenarioData;
        private DefaultScenario _currentScenario;
        private int _scenarioProgress;
        /// <summary>
        /// LoadScenarioData replaces this with the game's scenario definition location, so
        /// SaveScenarioData writes there and not to this default.
        /// </summary>
        public string DataFileName = "Xml/ScenarioData.xml";

        //Standard Interface EventHandler
        public delegate void ScenarioChangedEventHandler(DefaultScenario scenario);
        public event ScenarioChangedEventHandler ScenarioChangedEvent;

        public delegate void ScenarioUpdateEventHandler(DefaultScenario scenario, int id);
        public event ScenarioUpdateEventHandler ScenarioUpdateEvent;

        public ScenarioData ScenarioData { get { return this._scenarioData; } set { this._scenarioData = value; } }

        /// <summary>
        /// Once handlers are registered, the changed event fires on every assignment, even for the
        /// same scenario or null.
        /// </summary>
        public DefaultScenario CurrentScenario
        {
            get { return this._currentScenario; }
            //Standard Setter so we can chage whatever happens in the scenario manager here once we create it
            set { this._currentScenario = value; if (ScenarioChangedEvent != null) ScenarioChangedEvent(value); }
        }

        public int ScenarioProgress
        {
            get { return this._scenarioProgress; }

            // When no scenario is set, one is created first, so a change event comes before the
            // update event; the constructor's first set raises both.
            set
            {
                this._scenarioProgress = value;

                if (this.CurrentScenario != null)
                {
                    if (ScenarioUpdateEvent != null)
                        this.ScenarioUpdateEvent(this.CurrentScenario, value);
                }
                else
                {
                    this.CurrentScenario = new DefaultScenario();
                    if (ScenarioUpdateEvent != null)
                        this.ScenarioUpdateEvent(this.CurrentScenario, value);
                }
            }
        }

        /// <summary>
        /// Order matters here. The data must load before SaveProgress is read, and the handlers
        /// must be registered before progress is set so its events reach them.
        /// </summary>
        public ScenarioManager(Game1 Game)
        {
            this.Game = Game;

            this.LoadScenarioData();
            this.InitialiseEvents();
            this.ScenarioProgress = this.ScenarioData.SaveProgress;
        }

        /// <summary>
        /// Any load failure yields defaults: the game's scenario id, the scenario location as the
        /// name, tasks "Task 1" to "Task 5", progress 0, pitch 45 and yaw 90 at the origin.
        /// </summary>
        private void LoadScenarioData()
        {
            DataFileName = Game.ScenarioDefinitionLoc;

            try { this.ScenarioData = DataManager.LoadPathStorage<ScenarioData>(DataFileName); System.Diagnostics.Debug.WriteLine("Loaded Scenario: " + this.ScenarioData.ScenarioName); }
            catch (Exception exc) //Couldn't load saved data, so generate some defaults
            {
                System.Console.WriteLine("Scenario may not exist... generating default for current scenario!");
                this.ScenarioData = new ScenarioData();

                this.ScenarioData.ScenarioID = Game.settings.ScenarioID;
                this.ScenarioData.ScenarioName = Game.ScenarioLocation;

                this.ScenarioData.ScenarioTasks = new List<string>();
                this.ScenarioData.ScenarioTasks.Add("Task 1");
                this.ScenarioData.ScenarioTasks.Add("Task 2");
                this.ScenarioData.ScenarioTasks.Add("Task 3");
                this.ScenarioData.ScenarioTasks.Add("Task 4");
                this.ScenarioData.ScenarioTasks.Add("Task 5");

                this.ScenarioData.SaveProgress = 0;

                this.ScenarioData.StartPitch = 45.0f;
                this.ScenarioData.StartYaw = 90.0f;
                this.ScenarioData.StartPosition = new Vector3(0f, 0f, 0f);

                //Save them only where there is no file: one that exists but fails to load is kept
                if (exc is System.IO.FileNotFoundException || exc is System.IO.DirectoryNotFoundException)
                    this.SaveScenarioData();
            }
        }


        /// <summary>
        /// Errors are only logged, so callers get no sign that a save failed.
        /// </summary>
        public void SaveScenarioData()
        {
            try { DataManager.SavePathStorage<ScenarioData>(this.ScenarioData, DataFileName); }
            catch (Exception) { System.Diagnostics.Debug.WriteLine("Cannot save ScenarioData"); }
        }

        private void InitialiseEvents()
        {
            //Register event handlers to the actual event
            this.ScenarioChangedEvent += new ScenarioChangedEventHandler(ScenarioManager_ScenarioChangedEvent);
            this.ScenarioUpdateEvent += new ScenarioUpdateEventHandler(ScenarioManager_ScenarioUpdateEvent);
        }

        void ScenarioManager_ScenarioChangedEvent(DefaultScenario scenario)
        {
            System.Diagnostics.Debug.WriteLine("Scenario changed event called from ScenarioManager");
        }

        void ScenarioManager_ScenarioUpdateEvent(DefaultScenario scenario, int id)
        {
            System.Diagnostics.Debug.WriteLine("Scenario update event called from ScenarioManager");
            System.Diagnostics.Debug.WriteLine("Scenario task ID: " + id );
        }

        public void Update(GameTime gameTime)
        {
        }

        /// <summary>
        /// Progress is reset after the pose is applied, which raises the update event with id 0.
        /// </summary>
        public void NewGame()
        {
            //Override positions and set to default start
            Vector3 pos = this.ScenarioData.StartPosition;
            float  pitch = this.ScenarioData.StartPitch;
            float yaw = this.ScenarioData.StartYaw;

            this.UpdateAndApplyData(pos, pitch, yaw);
            this.ScenarioProgress = 0;
        }

        /// <summary>
        /// Works like NewGame but takes the pose and progress from the Save fields.
        /// </summary>
        public void ResumeGame()
        {
            //Load saved positions
            Vector3 pos = this.ScenarioData.SavePosition;
            float pitch = this.ScenarioData.SavePitch;
            float yaw = this.ScenarioData.SaveYaw;

            this.UpdateAndApplyData(pos, pitch, yaw);
            this.ScenarioProgress = this.ScenarioData.SaveProgress;
        }

        /// <summary>
        /// Centres the mouse and places the player and camera at the given position and orientation
        /// </summary>
        /// <param name="position"></param>
        /// <param name="pitch"></param>
        /// <param name="yaw"></param>
        private void UpdateAndApplyData(Vector3 position, float pitch, float yaw)
        {
            // Centres the mouse in the viewport: a 1280 by 720 viewport gives (640, 360).
            Microsoft.Xna.Framework.Input.Mouse.SetPosition(Game.graphics.GraphicsDevice.Viewport.Width / 2, Game.graphics.GraphicsDevice.Viewport.Height / 2);

            // Without a player only the mouse moves, and the camera keeps its pitch and yaw.
            if (Game.InputManager.Player != null)
            {
                //Move the character and position the camera in the scenario intial position
                Game.InputManager.Player.Position = position;
                Game.CameraManager.CurrentCamera.Pitch = pitch;
                Game.CameraManager.CurrentCamera.Yaw = yaw;
                // Only the Y rotation changes, set to yaw minus 180, so yaw 90 gives -90; X and Z
                // are kept.
                Game.InputManager.Player.Rotation = new Vector3(Game.InputManager.Player.Rotation.X, Game.CameraManager.CurrentCamera.Yaw - 180f, Game.InputManager.Player.Rotation.Z);
                // UpdateModel is called at once with a fresh GameTime, whose elapsed time is zero.
                Game.InputManager.Player.UpdateModel(new GameTime(), Game);
            }
        }

    }

    /// <summary>
    /// Carries no data; the manager uses an instance as the current scenario when progress is set
    /// while none exists.
    /// </summary>
    [Serializable]
    public class DefaultScenario
    {

        public DefaultScenario() { }
    }
}
