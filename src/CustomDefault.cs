using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace XNA_Engine_5_0_0
{
    public class CustomDefault
    {
        public Game1 Game;
        public bool InPlay = false;
        public bool InConversation = false;
        public bool Upstairs = false;
        public bool InputOverride = false;

        public CustomDefault()
        {
            
        }
        /// <summary>
        /// LoadingCustomScript is virtual and runs from this constructor, so an override runs
        /// before a derived class's constructor body.
        /// </summary>
        public CustomDefault(Game1 Game)
        {
            this.Game = Game;
            LoadingCustomScript();
        }

        public virtual void LoadingCustomScript()
        {
            //Called when the default scripts are loaded up on the start of the game.
            //Do you setting up of lists and variables here. No game items will be up.
            System.Diagnostics.Debug.WriteLine("Custom Default Script");
        }


        public virtual void ResetCustomScript()
        {
            //Called if the system is reset.
            //Set up the same things you did to get your screens ready for restart.
        }


        public virtual void StartGame()
        { 
            //Called to start the CSRS Scenarios.
        }



        public virtual void SittingHack()
        {
            //Called from the standard set pose function. Gets the src box is in.
        }
        public virtual void Update(GameTime gameTime)
        {
            //Called every update.
        }
        //Some note that you need game assets loadd
        public virtual void OnGameLoaded()
        { 
            //Called when all the enviro, models and textures are loaded.
        }
               

        /// <summary>
        /// Opens the path in a separate process, then pauses the screen manager. Nothing in this
        /// class unpauses it.
        /// </summary>
        public virtual void GoToPauseOnHTML(string HTMLpath) 
        {
            System.Diagnostics.Process.Start(HTMLpath);
            Game.ScreenManager.IsPaused = true;
        }
        public virtual void FixStartingPosition(Vector3 position, Vector3 rotation, float yaw, float pitch)
        {
            System.Diagnostics.Debug.WriteLine("Fixing Camera and Avatar Positions");
            //Fix the end possition of the player


            //Check the eniroment has the player
            foreach (DefaultModel m in Game.EnviroManager.CurrentEnvironment.EnviroModels)
            {
                if (m.RoleDescription == "Player")
                {
                    m.Position = position;
                    Game.InputManager.Player = m;
                }
            }


            if (Game.InputManager.Player != null)
            {
                //Yaw and Pitch
                Game.CameraManager.CurrentCamera.Pitch = pitch;
                Game.CameraManager.CurrentCamera.Yaw = yaw;

                //Change the net to fit the new vector.
                Game.InputManager.Player.Rotation = new Vector3(Game.InputManager.Player.Rotation.X, Game.CameraManager.CurrentCamera.Yaw - 180, Game.InputManager.Player.Rotation.Z);

                //Update the player and then the camera
                Game.InputManager.Player.UpdateModel(new GameTime(), Game);
                Game.CameraManager.Update(new GameTime(), Game);
            }
        }


        //Manually active a custom conversation.
        public virtual void ActivateConversation(string conversation)
        {
            int screenId = Game.ScreenManager.GetScreenIdFromName("HUD");
            Game.ScreenManager.CurrentScreen = Game.ScreenManager.ScreenIdDictionary[screenId];

            int conversationID = Game.ConvoManager.GetConvoListIdFromName(conversation);
            int _hubID = -1;

            // If the name is not found, the previous current conversation stays set and its hubs
            // are used below.
            if (conversationID != -1)
            {
                Game.ConvoManager.CurrentConversation = Game.ConvoManager.ConversationData.Conversations[conversationID];                 
            }

            //If there is a set Hub to start at do it.
            if (Game.ConvoManager.CurrentConversation.ConvoEntryHub != null)
            {
                string Hubname = Game.ConvoManager.CurrentConversation.ConvoEntryHub;
                int hubCheck = Game.ConvoManager.GetHubIdFromHubName(Hubname);
                if (hubCheck != -1)
                {
                    _hubID = hubCheck;
                    System.Diagnostics.Debug.WriteLine("Entry hub defined and loaded");
                }
                else
                {
                    // An entry hub name that no longer matches falls back to the first hub.
                    _hubID = 0;
                    System.Diagnostics.Debug.WriteLine("Entry hub defined out of date, loading default");
                }
                Game.ConvoManager.CurrentConversationHub = Game.ConvoManager.CurrentConversation.ConversationHubs[_hubID];
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("No Entry hub defined!");
                Game.ConvoManager.CurrentConversationHub = Game.ConvoManager.CurrentConversation.ConversationHubs[0];
            }

            //Load the hub and carry on.
            try
            {
                Game.ConvoManager.DoDefaultLoadOfHub();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Convo Load Error");
            }
            
        }
        /// <summary>
        /// Here the second argument names a hub. This overload only selects the hub and does not
        /// load it. An unknown hub name keeps the previous current hub.
        /// </summary>
        public virtual void ActivateConversation(string conversation, string hud)
        {
            int screenId = Game.ScreenManager.GetScreenIdFromName("HUD");
            Game.ScreenManager.CurrentScreen = Game.ScreenManager.ScreenIdDictionary[screenId];

            int conversationID = Game.ConvoManager.GetConvoListIdFromName(conversation);
            int _hubID = -1;

            if (conversationID != -1)
            {
                Game.ConvoManager.CurrentConversation = Game.ConvoManager.ConversationData.Conversations[conversationID];
            }

            _hubID = Game.ConvoManager.GetHubIdFromHubName(hud);
            if (_hubID != -1)
            {
                Game.ConvoManager.CurrentConversationHub = Game.ConvoManager.CurrentConversation.ConversationHubs[_hubID];
            }
        }
        
        
        //Override camera, usefull for the start positions
        public virtual void OverrideCamera(string convo, string hub)
        {
            
        }


    }
}
