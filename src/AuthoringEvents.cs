/*
 * Routes save requests through three events, each raised with the current camera, screen or
 * environment taken from the managers held by Game. Both constructors copy the manager references
 * and then subscribe the built-in handlers, so those handlers run first when an event is raised.
 * Only the screen handler persists anything: it builds a ScreenData from every registered screen
 * plus the entry, pause and game screens, saves it to the screen manager's data file, and then
 * swaps it into the manager. The camera and environment handlers end by writing a debug line.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace XNA_Engine_5_0_0
{
    public class AuthoringEvents
    {

        public Game1 Game { get; set; }

        public Main Author { get; set; }
        public ScreenManager ScreenManager { get; set; }
        public EnviroManager EnviroManager { get; set; }
        public CameraManager CameraManager { get; set; }

        public event CameraSaveEventHandler CameraSaveEvent;
        public event ScreenSaveEventHandler ScreenSaveEvent;
        public event EnviroSaveEventHandler EnviroSaveEvent;

        public delegate void CameraSaveEventHandler(DefaultCamera camera);
        public delegate void EnviroSaveEventHandler(DummyEnvironment enviro);
        public delegate void ScreenSaveEventHandler(DummyScreen screen);


        /// <summary>
        /// Author is set only by this overload; the single-argument constructor leaves it null.
        /// </summary>
        public AuthoringEvents(Game1 Game, Main Author)
        {
            this.Game = Game;
            this.Author = Author;
            // The manager references are copied once here, so if Game later replaces a manager,
            // this object keeps using the old one.
            this.EnviroManager = Game.EnviroManager;
            this.ScreenManager = Game.ScreenManager;
            this.CameraManager = Game.CameraManager;          
            InitialiseEvents();
        }

        public AuthoringEvents(Game1 Game)
        {
            this.Game = Game;
            this.EnviroManager = Game.EnviroManager;
            this.ScreenManager = Game.ScreenManager;
            this.CameraManager = Game.CameraManager;
            InitialiseEvents();
        }
        

        /// <summary>
        /// Any handler added from outside runs after the built-in one, because the built-in handler
        /// was subscribed during construction.
        /// </summary>
        public void throwCameraSave()
        {
            CameraSaveEvent(CameraManager.CurrentCamera);
        }
        public void throwScreenSave()
        {
            ScreenSaveEvent(ScreenManager.CurrentScreen);
        }
        public void throwEnviroSave()
        {
            EnviroSaveEvent(EnviroManager.CurrentEnvironment);
        }
        private void InitialiseEvents()
        {
            CameraSaveEvent += new CameraSaveEventHandler(AE_CameraSaveEvent);
            ScreenSaveEvent += new ScreenSaveEventHandler(AE_ScreenSaveEvent);
            EnviroSaveEvent += new EnviroSaveEventHandler(AE_EnviroSaveEvent);
        }

        public void AE_CameraSaveEvent(DefaultCamera camera)
        {
            CameraData data = new CameraData();
            
            Debug.WriteLine("Performed CameraSaveEvent");
        }

        public void AE_ScreenSaveEvent(DummyScreen screen)
        {
            ScreenData data = new ScreenData();
            data.ScreenList = new List<DummyScreen>();
            // List order follows the dictionary's enumeration order, and a screen stored under two
            // names is added twice.
            foreach (DummyScreen arbscreen in ScreenManager.ScreenNameDictionary.Values)
            {                
                data.ScreenList.Add(arbscreen);
            }
            data.EntryScreen = ScreenManager.EntryScreen;
            // EntryScreen and PauseScreen must be non-null, since their ScreenID is read directly.
            data.EntryScreenID = ScreenManager.EntryScreen.ScreenID;
            data.PauseScreen = ScreenManager.PauseScreen;
            data.PauseScreenID = ScreenManager.PauseScreen.ScreenID;
            data.GameScreen = ScreenManager.GameScreen;

            // Saving comes before the assignment below, so if it throws, the manager keeps its
            // previous ScreenData.
            DataManager.SavePathStorage<ScreenData>(data, ScreenManager.DataFileName);
            Debug.WriteLine("Performed ScreenSaveEvent");
            ScreenManager.ScreenData = data;
            Debug.WriteLine("Performed update of ScreenData");
        }

        public void AE_EnviroSaveEvent(DummyEnvironment enviro)
        {
           
            Debug.WriteLine("Performed EnviroSaveEvent");
        }

        public void RePopulatePropertyFields()
        {
            // Refreshes the property fields only when the tools form exists and has not been
            // disposed, so after that window closes this call does nothing.
            if (Game.AuthoringTools != null && !Game.AuthoringTools.IsDisposed)
            {
                Game.AuthoringTools.PopulatePropertyFields();
            }
        }

    }
}
