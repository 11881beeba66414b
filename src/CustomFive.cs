/*
 * Runs one scripted scenario. It loads desktop screenshots for the current language, then reacts
 * to conversation hub changes: it switches cameras, swaps the texture on the office model's Screen
 * mesh, hides or shows overlay text and records a score of 0, 1 or 2 for each of ten questions.
 * StartGame attaches the hub and conversation handlers and sets InPlay. ResetCustomScript clears
 * the scores, detaches the same handlers and clears InPlay, so the two calls belong together in
 * pairs. Update samples input and calls InputUpdate, whose first call starts conversation IT.0 at
 * hub 0.1. From then on, hub changes from Game.ConvoManager drive the flow until hub 10.1 shows
 * the summed score and hub 10.2 exits.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using System.Diagnostics;

namespace XNA_Engine_5_0_0
{
    /// <summary>
    /// Scenario script built on CustomDefault, from which InPlay, Upstairs, ActivateConversation
    /// and FixStartingPosition are inherited. The constructor loads media straight away, so
    /// Game.Content and Game.ScenarioLanguage must be usable before an instance is created.
    /// </summary>
    public class CustomFive : CustomDefault
    {

        // Declarations set here
        private int scene;                                            // scene used by enviroment switching custom script

        /// <summary>
        /// Filled only at hub 10.1 from totalScore and the scenario language, then copied into the
        /// ScoreOverlay item's text. ResetCustomScript sets it back to an empty string.
        /// </summary>
        private string str_totalScore;                                // string object to store scores totalScore variable

        /// <summary>
        /// Both textures load from the root content folder rather than the per-language path, so
        /// every language shares these two assets.
        /// </summary>
        private Texture2D screenTexture1;           // background texture
        private Texture2D screenTexture2;           // background texture

        // Variables for screenshot
        private Texture2D shadowMap;
        private RenderTarget2D renderTarget;

        private Dictionary<int, Texture2D> TicketDictionary; // Dictionary to hold reference textures
        /// <summary>
        /// Keys are lookup values, not list positions. Keys 0 and -1 both hold the blank desktop,
        /// keys 1 to 4 hold EQ1 to EQ4, key 5 holds EQ4e, and keys 6 to 10 hold EQ5 to EQ9. Looking
        /// up a key that was never added throws KeyNotFoundException, so the hub cases may only use
        /// -1 to 10.
        /// </summary>
        private Dictionary<int, Texture2D> ScreenTexDictionary; // Dictionary to hold screen desktop textures
        /// <summary>
        /// Rebuilt on every LoadingCustomScript call from the scenario language. For "English" it
        /// becomes Images\English\ScreenTex\, so each language needs its own folder holding all
        /// eleven distinct assets named below.
        /// </summary>
        private string str_texturepath;             // string used to store the path to the reference textures

        // Declarations for Controller Support
        private GamePadState cGps;                  // store current state of gamepad
        /// <summary>
        /// Update copies cGps here only while a gamepad on PlayerIndex.One reports IsConnected.
        /// After a disconnect it keeps the last state captured.
        /// </summary>
        private GamePadState aGps;                  // store after state of gamepad
        /// <summary>
        /// Update samples cKbs at its start and copies it into aKbs at its end. So while
        /// InputUpdate runs, aKbs still holds the state from the last completed Update.
        /// </summary>
        private KeyboardState cKbs;                 // store current state of keyboard
        private KeyboardState aKbs;                 // store after state of keyboard

        /// <summary>
        /// Reassigned from Game.InputManager.Player on every InputUpdate call. Before the first
        /// such call it is null, so the height reset in LoadingCustomScript throws inside its try
        /// block and is skipped.
        /// </summary>
        private DefaultModel Player;                // create a player model to store position of player
        /// <summary>
        /// StartGame creates this dictionary afresh with a single "Player" entry that references
        /// the input manager's player model. A second StartGame replaces the whole dictionary, so
        /// Add never meets a duplicate key.
        /// </summary>
        private Dictionary<string, DefaultModel> ModelDictionary; // dictionary to store all the models in the scene

        /// <summary>
        /// LoadingCustomScript assigns only Ch_2 to Ch_5. Ch_1 and Ch_6 to Ch_8 keep the default
        /// Vector3.Zero.
        /// </summary>
        private Vector3 Ch_1;
        private Vector3 Ch_2;
        private Vector3 Ch_3;
        private Vector3 Ch_4;
        private Vector3 Ch_5;
        private Vector3 Ch_6;
        private Vector3 Ch_7;
        private Vector3 Ch_8;

        /// <summary>
        /// Assigned fixed coordinates in LoadingCustomScript: G_Dn is 60 units higher in Y and 120
        /// further along negative Z than G_Up.
        /// </summary>
        private Vector3 G_Up;
        private Vector3 G_Dn;
        /// <summary>
        /// One slot per question. The hub handler writes 0, 1 or 2 into a slot when a matching
        /// answer hub is entered, and a later answer hub for the same question overwrites the value
        /// instead of adding to it. Ten slots of at most 2 give the 20-point maximum quoted in the
        /// 10.1 text.
        /// </summary>
        private int Q1score = 0;
        private int Q2score = 0;
        private int Q3score = 0;
        private int Q4score = 0;
        private int Q5score = 0;
        private int Q6score = 0;
        private int Q7score = 0;
        private int Q8score = 0;
        private int Q9score = 0;
        private int Q10score = 0;
        /// <summary>
        /// Recomputed from scratch at hub 10.1, so repeated visits to that hub never accumulate.
        /// </summary>
        private int totalScore = 0;
        /// <summary>
        /// Makes InputUpdate start conversation IT.0 only once. ResetCustomScript clears it so the
        /// intro plays again after a reset.
        /// </summary>
        bool IntroTriggered = false;
        /// <summary>
        /// Game is stored first because LoadingCustomScript reads Game.Content and
        /// Game.ScenarioLanguage. The conversation handlers are attached in StartGame, not here.
        /// </summary>
        public CustomFive(Game1 Game)
        {
            this.Game = Game;
            LoadingCustomScript();
        }

        /// <summary>
        /// Builds the screen texture table for the current language, loads two shared textures,
        /// sets fixed positions and puts the player back on the ground floor. A missing asset makes
        /// Content.Load throw, and nothing here catches that, so construction fails with it.
        /// </summary>
        public override void LoadingCustomScript()
        {

            Debug.WriteLine("Custom Five Script");
            // Load any supporting media, and fix any initial objects/camera positions
            
            // Load Artefacts
            ScreenTexDictionary = new Dictionary<int, Texture2D>();
            
            

            // The doubled backslashes are C# escapes, so each one yields a single path separator
            // in the asset name.
            str_texturepath = "Images\\" + Game.ScenarioLanguage + "\\ScreenTex\\";
            // The dictionary is created new just above, so a repeated call never hits
            // Dictionary.Add's duplicate-key exception. The content manager caches loaded assets
            // by name, so keys 0 and -1 share one blankdesktop texture object.
            ScreenTexDictionary.Add(0, Game.Content.Load<Texture2D>(str_texturepath + "blankdesktop"));
            ScreenTexDictionary.Add(1, Game.Content.Load<Texture2D>(str_texturepath + "EQ1"));
            ScreenTexDictionary.Add(2, Game.Content.Load<Texture2D>(str_texturepath + "EQ2"));
            ScreenTexDictionary.Add(3, Game.Content.Load<Texture2D>(str_texturepath + "EQ3"));
            ScreenTexDictionary.Add(4, Game.Content.Load<Texture2D>(str_texturepath + "EQ4"));
            // EQ4e takes key 5, which moves each later image up by one: EQ5 is key 6 and EQ9 is
            // key 10. The hub cases use these keys, not the file numbers.
            ScreenTexDictionary.Add(5, Game.Content.Load<Texture2D>(str_texturepath + "EQ4e"));
            ScreenTexDictionary.Add(6, Game.Content.Load<Texture2D>(str_texturepath + "EQ5"));
            ScreenTexDictionary.Add(7, Game.Content.Load<Texture2D>(str_texturepath + "EQ6"));
            ScreenTexDictionary.Add(8, Game.Content.Load<Texture2D>(str_texturepath + "EQ7"));
            ScreenTexDictionary.Add(9, Game.Content.Load<Texture2D>(str_texturepath + "EQ8"));
            ScreenTexDictionary.Add(10, Game.Content.Load<Texture2D>(str_texturepath + "EQ9"));
            // Key -1 holds the same blank desktop as key 0.
            ScreenTexDictionary.Add(-1, Game.Content.Load<Texture2D>(str_texturepath + "blankdesktop"));
            
            // These two loads use bare asset names, so they come from the content root whatever
            // the language.
            screenTexture1 = Game.Content.Load<Texture2D>("Grid_Grey");
            screenTexture2 = Game.Content.Load<Texture2D>("Green_128");

            // Set the positions for the chairs
            Ch_4 = new Vector3(-175, 0, -140);
            // Ch_2, Ch_3 and Ch_4 share Z = -140 and Y = 0, while Ch_5 sits at Z = +140.
            Ch_3 = new Vector3(-60, 0, -140);
            Ch_2 = new Vector3(88, 0, -140);

            
            Ch_5 = new Vector3(230, 0, 140);

            // Both are fixed values set on every load, so a reload restores them.
            G_Up = new Vector3(320, 0, -660);
            G_Dn = new Vector3(320, 60, -780);
            // Vector3 is a struct, so the position is copied into newpos, its Y is set to 0 and
            // the whole value is written back. On the constructor's call Player is still null, so
            // reading its Position throws NullReferenceException and the empty catch discards it.
            // Upstairs has already been set to false by then, because it comes first inside the
            // block.
            try
            {
                Upstairs = false;
                Vector3 newpos = Player.Position;
                newpos.Y = 0;
                Player.Position = newpos;
            }
            catch
            {
                // skip
            }

        }

        /// <summary>
        /// Attached to Game.ConvoManager.HubChangedEvent by StartGame and detached by
        /// ResetCustomScript. It dispatches on the hub name string, and names without a case fall
        /// to default and do nothing. Most cases only switch between the BrateVel1, BrateVel2 and
        /// BrateVel3 cameras. The others also swap the office screen texture, hide overlays, store
        /// a question score or start another conversation.
        /// </summary>
        void ConvoManager_HubChangedEvent(ConversationHub hub)
        {
            // Logs every hub entered, including ones with no case, which helps match hub names
            // against the cases below.
            Debug.WriteLine("Hub Switched to: " + hub.HubName);
            // This subroutine executes when the conversation hub is switched
            switch (hub.HubName)
            {
                // Hub 0.0 has no action here.
                case "0.0":
                    break;
                case "0.1":
                // scene is shared scratch state. Every case that swaps the screen texture
                // overwrites it with the office model's list id. This case sets the blank desktop
                // (key 0) and hides ScoreOverlay, so a score shown by an earlier pass through 10.1
                // disappears when the intro hub is entered again.
                scene = Game.EnviroManager.GetEnviroModelListIdByName("BrateVelOffice");
            // The lookup returns -1 when no environment model has that name. In that case the
            // whole swap is skipped, and the screen keeps its old texture instead of throwing.
            if (scene != -1)
            {
                Debug.WriteLine("scene not = -1");
                // Every mesh of the model is scanned, and every mesh named Screen is changed, not
                // only the first. The first effect is cast to BasicEffect, so a Screen mesh drawn
                // with another effect type would throw InvalidCastException.
                foreach (ModelMesh mesh in Game.EnviroManager.CurrentEnvironment.EnviroModels[scene].GetModel().Meshes)
                {
                    Debug.WriteLine(mesh.Name);
                    if (mesh.Name == "Screen")
                    {
                        // The texture is written to the debug output before and after the
                        // assignment, so a trace shows which texture was replaced.
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                        ((BasicEffect)mesh.Effects[0]).Texture = ScreenTexDictionary[0]; // change to screenshot texture
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                    }
                }
            }
                    // ItemData is indexed by the id the screen manager returns for the item name,
                    // so the current screen must contain an item called ScoreOverlay.
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("ScoreOverlay")].IsVisible = false;
                    break;
                // Hubs 0.2 and 0.3 only switch the view, to BrateVel3 and BrateVel1 respectively.
                case "0.2":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    // The newly chosen camera is updated straight away with a new GameTime, which
                    // carries zero elapsed time. This refreshes it without waiting for the next
                    // regular update, and every camera switch below repeats this pair of lines.
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "0.3":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "0.4":
                    // Hands over to conversation IT.1 at hub 1.1. When that hub change reaches
                    // this handler, the 1.1 case sets the camera and overlays.
                    ActivateConversation("IT.1", "1.1");
                    break;

                // Hub 1.1 uses the BrateVel2 view and hides both ScoreOverlay and BotText, as each
                // later n.2 hub also does.
                case "1.1":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel2"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("ScoreOverlay")].IsVisible = false;
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("BotText")].IsVisible = false;
                    break;
                case "1.2":
            // Hub 1.2 puts EQ1 (key 1) on the office screen and moves to BrateVel3. The same steps
            // repeat for later questions with their own keys.
            scene = Game.EnviroManager.GetEnviroModelListIdByName("BrateVelOffice");
            if (scene != -1)
            {
                Debug.WriteLine("scene not = -1");
                foreach (ModelMesh mesh in Game.EnviroManager.CurrentEnvironment.EnviroModels[scene].GetModel().Meshes)
                {
                    Debug.WriteLine(mesh.Name);
                    if (mesh.Name == "Screen")
                    {
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                        ((BasicEffect)mesh.Effects[0]).Texture = ScreenTexDictionary[1]; // change to screenshot texture
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                    }
                }
            }
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                // Preview, question and n.4 hubs all use BrateVel3, while the lettered answer hubs
                // after them use BrateVel1.
                case "1.3.preview":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "1.3":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "1.4":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                // Answer hubs for the first question: a sets Q1score to 2 and c sets it to 0. b
                // leaves whatever Q1score already holds, which is 0 after construction or
                // ResetCustomScript.
                case "1.4.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q1score = 2;
                    break;
                case "1.4.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "1.4.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q1score = 0;
                    break;
                case "1.5":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                // The 1.5 answers store Q2 in the opposite order to 1.4: a gives 0, b gives 1 and
                // c gives 2. So 1.4.a followed by 1.5.c adds 4 to the final total.
                case "1.5.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q2score = 0;
                    break;
                case "1.5.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q2score = 1;
                    break;
                case "1.5.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q2score = 2;
                    break;
                case "1.6":
                    // Hub 1.6 jumps to IT.2 at hub 2.2, passing over 2.1, whose case has no
                    // action.
                    ActivateConversation("IT.2", "2.2");
                    break;
                case "2.1":
                    break;
                case "2.2":
            // Hub 2.2 shows EQ2 (key 2), hides both overlays and moves to BrateVel3.
            scene = Game.EnviroManager.GetEnviroModelListIdByName("BrateVelOffice");
            if (scene != -1)
            {
                Debug.WriteLine("scene not = -1");
                foreach (ModelMesh mesh in Game.EnviroManager.CurrentEnvironment.EnviroModels[scene].GetModel().Meshes)
                {
                    Debug.WriteLine(mesh.Name);
                    if (mesh.Name == "Screen")
                    {
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                        ((BasicEffect)mesh.Effects[0]).Texture = ScreenTexDictionary[2]; // change to screenshot texture
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                    }
                }
            }
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("ScoreOverlay")].IsVisible = false;
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("BotText")].IsVisible = false;
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "2.3.preview":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "2.3":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "2.4":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                // The 2.4 answers store Q3 the way 1.4 stores Q1: a is 2, c is 0 and b leaves
                // Q3score unchanged.
                case "2.4.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q3score = 2;
                    break;
                case "2.4.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "2.4.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q3score = 0;
                    break;
                case "2.5":
                    // Hub 2.5 goes straight to IT.3 at hub 3.2 without a camera switch. The 2.5.a
                    // to 2.5.c cases below switch the camera but store no score.
                    ActivateConversation("IT.3", "3.2");
                    break;
                case "2.5.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "2.5.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "2.5.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "2.6":
                    // Hub 2.6 puts key 2 back on the screen and then starts IT.2 at hub 2.0. No
                    // case matches 2.0, so that hub triggers nothing in this handler.
                    scene = Game.EnviroManager.GetEnviroModelListIdByName("BrateVelOffice");
            if (scene != -1)
            {
                Debug.WriteLine("scene not = -1");
                foreach (ModelMesh mesh in Game.EnviroManager.CurrentEnvironment.EnviroModels[scene].GetModel().Meshes)
                {
                    Debug.WriteLine(mesh.Name);
                    if (mesh.Name == "Screen")
                    {
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                        ((BasicEffect)mesh.Effects[0]).Texture = ScreenTexDictionary[2]; // change to screenshot texture
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                    }
                }
            }
                    ActivateConversation("IT.2",  "2.0");
                    break;
                case "3.1":
                    break;
                case "3.2":
            // Hub 3.2 shows EQ3 (key 3) and hides both overlays.
            scene = Game.EnviroManager.GetEnviroModelListIdByName("BrateVelOffice");
            if (scene != -1)
            {
                Debug.WriteLine("scene not = -1");
                foreach (ModelMesh mesh in Game.EnviroManager.CurrentEnvironment.EnviroModels[scene].GetModel().Meshes)
                {
                    Debug.WriteLine(mesh.Name);
                    if (mesh.Name == "Screen")
                    {
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                        ((BasicEffect)mesh.Effects[0]).Texture = ScreenTexDictionary[3]; // change to screenshot texture
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                    }
                }
            }
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("ScoreOverlay")].IsVisible = false;
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("BotText")].IsVisible = false;
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "3.3.preview":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "3.3":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "3.4":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                // The 3.4 answers store Q4, and each of the three sets a value: a is 2, b is 0 and
                // c is 1.
                case "3.4.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q4score = 2;
                    break;
                case "3.4.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q4score = 0;
                    break;
                case "3.4.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q4score = 1;
                    break;
                case "3.5":
                    // Hub 3.5 shows key 5, the EQ4e image, before starting IT.4 at hub 4.2. The
                    // 4.2 case then replaces it with key 4 if that hub change reaches this
                    // handler.
                    scene = Game.EnviroManager.GetEnviroModelListIdByName("BrateVelOffice");
            if (scene != -1)
            {
                Debug.WriteLine("scene not = -1");
                foreach (ModelMesh mesh in Game.EnviroManager.CurrentEnvironment.EnviroModels[scene].GetModel().Meshes)
                {
                    Debug.WriteLine(mesh.Name);
                    if (mesh.Name == "Screen")
                    {
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                        ((BasicEffect)mesh.Effects[0]).Texture = ScreenTexDictionary[5]; // change to screenshot texture
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                    }
                }
            }
                    ActivateConversation("IT.4", "4.2");
                    break;
                case "3.5.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "3.5.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "3.5.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "3.6":
                    // Hub 3.6 shows key 2 and then starts IT.4 at hub 4.2, the same start used by
                    // 3.5.
                    scene = Game.EnviroManager.GetEnviroModelListIdByName("BrateVelOffice");
            if (scene != -1)
            {
                Debug.WriteLine("scene not = -1");
                foreach (ModelMesh mesh in Game.EnviroManager.CurrentEnvironment.EnviroModels[scene].GetModel().Meshes)
                {
                    Debug.WriteLine(mesh.Name);
                    if (mesh.Name == "Screen")
                    {
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                        ((BasicEffect)mesh.Effects[0]).Texture = ScreenTexDictionary[2]; // change to screenshot texture
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                    }
                }
            }
                    ActivateConversation("IT.4", "4.2");
                    break;
                case "4.1":
                    break;
                case "4.2":
            // Hub 4.2 shows EQ4 (key 4).
            scene = Game.EnviroManager.GetEnviroModelListIdByName("BrateVelOffice");
            if (scene != -1)
            {
                Debug.WriteLine("scene not = -1");
                foreach (ModelMesh mesh in Game.EnviroManager.CurrentEnvironment.EnviroModels[scene].GetModel().Meshes)
                {
                    Debug.WriteLine(mesh.Name);
                    if (mesh.Name == "Screen")
                    {
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                        ((BasicEffect)mesh.Effects[0]).Texture = ScreenTexDictionary[4]; // change to screenshot texture
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                    }
                }
            }
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("ScoreOverlay")].IsVisible = false;
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("BotText")].IsVisible = false;
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "4.3.preview":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "4.3":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "4.4":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                // The 4.4 answers store Q5: a is 2, b is 1 and c is 0.
                case "4.4.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q5score = 2;
                    break;
                case "4.4.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q5score = 1;
                    break;
                case "4.4.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q5score = 0;
                    break;
                case "4.5":
                    // Hub 4.5 starts IT.5 at hub 5.2 and then switches to BrateVel3, so that
                    // camera is the last choice made by this case. Hubs 5.5 to 9.5 follow the same
                    // order.
                    ActivateConversation("IT.5", "5.2");
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    
                    break;
                case "4.5.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "4.5.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "4.5.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "4.6":
                    // Hub 4.6 starts the same IT.5 entry as 4.5 but leaves the camera alone.
                    ActivateConversation("IT.5", "5.2");
                    break;
                case "5.1":
                    break;
                case "5.2":
            // Hub 5.2 shows key 6, which holds EQ5 because EQ4e occupies key 5.
            scene = Game.EnviroManager.GetEnviroModelListIdByName("BrateVelOffice");
            if (scene != -1)
            {
                Debug.WriteLine("scene not = -1");
                foreach (ModelMesh mesh in Game.EnviroManager.CurrentEnvironment.EnviroModels[scene].GetModel().Meshes)
                {
                    Debug.WriteLine(mesh.Name);
                    if (mesh.Name == "Screen")
                    {
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                        ((BasicEffect)mesh.Effects[0]).Texture = ScreenTexDictionary[6]; // change to screenshot texture
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                    }
                }
            }
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("ScoreOverlay")].IsVisible = false;
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("BotText")].IsVisible = false;
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "5.3.preview":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "5.3":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "5.4":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                // The 5.4 answers store Q6: a is 2, b is 0 and c is 1.
                case "5.4.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q6score = 2;
                    break;
                case "5.4.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q6score = 0;
                    break;
                case "5.4.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q6score = 1;
                    break;
                case "5.5":
                    ActivateConversation("IT.6", "6.2");
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "5.5.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "5.5.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "5.5.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "5.6":
                    // Hub 5.6 starts IT.5 at hub 5.2 again rather than moving on to IT.6, so
                    // question 5 is presented once more.
                    ActivateConversation("IT.5", "5.2");
                    break;
                case "6.1":
                    break;
                case "6.2":
            // Hub 6.2 shows key 7, the EQ6 image.
            scene = Game.EnviroManager.GetEnviroModelListIdByName("BrateVelOffice");
            if (scene != -1)
            {
                Debug.WriteLine("scene not = -1");
                foreach (ModelMesh mesh in Game.EnviroManager.CurrentEnvironment.EnviroModels[scene].GetModel().Meshes)
                {
                    Debug.WriteLine(mesh.Name);
                    if (mesh.Name == "Screen")
                    {
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                        ((BasicEffect)mesh.Effects[0]).Texture = ScreenTexDictionary[7]; // change to screenshot texture
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                    }
                }
            }
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("ScoreOverlay")].IsVisible = false;
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("BotText")].IsVisible = false;
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "6.3.preview":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "6.3":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "6.4":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                // The 6.4 answers store Q7: a is 0, b is 2 and c is 1.
                case "6.4.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q7score = 0;
                    break;
                case "6.4.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q7score = 2;
                    break;
                case "6.4.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q7score = 1;
                    break;
                case "6.5":
                    ActivateConversation("IT.7", "7.2");
                   Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                // 6.5.a also writes Q7score, replacing the 6.4 value with 1, while 6.5.b and 6.5.c
                // leave it alone. For example, 6.4.b followed by 6.5.a leaves Q7 at 1, not 3.
                case "6.5.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q7score = 1;
                    break;
                case "6.5.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "6.5.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "6.6":
                    ActivateConversation("IT.7", "7.2");
                    break;
                case "7.1":
                    break;
                case "7.2":
            // Hub 7.2 shows key 8, the EQ7 image.
            scene = Game.EnviroManager.GetEnviroModelListIdByName("BrateVelOffice");
            if (scene != -1)
            {
                Debug.WriteLine("scene not = -1");
                foreach (ModelMesh mesh in Game.EnviroManager.CurrentEnvironment.EnviroModels[scene].GetModel().Meshes)
                {
                    Debug.WriteLine(mesh.Name);
                    if (mesh.Name == "Screen")
                    {
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                        ((BasicEffect)mesh.Effects[0]).Texture = ScreenTexDictionary[8]; // change to screenshot texture
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                    }
                }
            }
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("ScoreOverlay")].IsVisible = false;
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("BotText")].IsVisible = false;
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "7.3.preview":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "7.3":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "7.4":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                // The 7.4 answers store Q8: a is 0, b is 2 and c is 1.
                case "7.4.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q8score = 0;
                    break;
                case "7.4.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q8score = 2;
                    break;
                case "7.4.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q8score = 1;
                    break;
                case "7.5":
                    ActivateConversation("IT.8", "8.2");
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                // 7.5.a overwrites Q8score with 1 in the same way 6.5.a does for Q7, so a 7.4.b
                // answer worth 2 drops to 1.
                case "7.5.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q8score = 1;
                    break;
                case "7.5.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "7.5.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "7.6":
                    // Hub 7.6 starts IT.7 at hub 7.2 again, repeating the question 7 start.
                    ActivateConversation("IT.7", "7.2");
                    break;
                case "8.1":
                    break;
                case "8.2":
            // Hub 8.2 shows key 9, the EQ8 image.
            scene = Game.EnviroManager.GetEnviroModelListIdByName("BrateVelOffice");
            if (scene != -1)
            {
                Debug.WriteLine("scene not = -1");
                foreach (ModelMesh mesh in Game.EnviroManager.CurrentEnvironment.EnviroModels[scene].GetModel().Meshes)
                {
                    Debug.WriteLine(mesh.Name);
                    if (mesh.Name == "Screen")
                    {
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                        ((BasicEffect)mesh.Effects[0]).Texture = ScreenTexDictionary[9]; // change to screenshot texture
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                    }
                }
            }
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("ScoreOverlay")].IsVisible = false;
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("BotText")].IsVisible = false;
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "8.3.preview":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "8.3":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "8.4":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                // The 8.4 answers store Q9: a is 0, b is 1 and c is 2.
                case "8.4.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q9score = 0;
                    break;
                case "8.4.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q9score = 1;
                    break;
                case "8.4.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q9score = 2;
                    break;
                case "8.5":
                    ActivateConversation("IT.9", "9.2");
                   Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "8.5.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "8.5.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "8.5.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "8.6":
                    ActivateConversation("IT.9", "9.2");
                    break;
                case "9.1":
                    break;
                case "9.2":
            // Hub 9.2 shows key 10, the highest key in the table and the EQ9 image.
            scene = Game.EnviroManager.GetEnviroModelListIdByName("BrateVelOffice");
            if (scene != -1)
            {
                Debug.WriteLine("scene not = -1");
                foreach (ModelMesh mesh in Game.EnviroManager.CurrentEnvironment.EnviroModels[scene].GetModel().Meshes)
                {
                    Debug.WriteLine(mesh.Name);
                    if (mesh.Name == "Screen")
                    {
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                        ((BasicEffect)mesh.Effects[0]).Texture = ScreenTexDictionary[10]; // change to screenshot texture
                        Debug.WriteLine(((BasicEffect)mesh.Effects[0]).Texture);
                    }
                }
            }
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("ScoreOverlay")].IsVisible = false;
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("BotText")].IsVisible = false;
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "9.3.preview":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "9.3":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "9.4":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                // The 9.4 answers store Q10: a is 0, b is 1 and c is 2.
                case "9.4.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q10score = 0;
                    break;
                case "9.4.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q10score = 1;
                    break;
                case "9.4.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    Q10score = 2;
                    break;
                case "9.5":
                    // Hubs 9.5 and 9.6 both lead to the results conversation IT.10 at hub 10.1.
                    ActivateConversation("IT.10", "10.1");
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel3"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "9.5.a":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "9.5.b":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "9.5.c":
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel1"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "9.6":
                    ActivateConversation("IT.10", "10.1");
                    break;

                case "10.1":
                    // Sums the ten slots, each between 0 and 2, so the total runs from 0 to 20.
                    // For example, Q1score 2, Q2score 1 and the rest 0 give 3, shown in English as
                    // "You scored 3 out of a possible 20 points."
                    totalScore = Q1score + Q2score + Q3score + Q4score + Q5score + Q6score + Q7score + Q8score + Q9score + Q10score;
                    str_totalScore = totalScore.ToString();
                    // A ScenarioLanguage value that matches none of these five cases leaves
                    // str_totalScore as the bare number without a sentence around it.
                    switch (Game.ScenarioLanguage)
                    {
                        case "English":
                            str_totalScore = "You scored " + str_totalScore + " out of a possible 20 points.";
                            break;
                        case "Default":
                            str_totalScore = "You scored " + str_totalScore + " out of a possible 20 points.";
                            break;
                        case "Lithuanian":
                            str_totalScore = "jums įmetė " + str_totalScore + " iš galimų 20 taškų.";
                            break;
                        case "Dutch":
                            str_totalScore = "U scoorde " + str_totalScore + " op een totaal van 20 punten.";
                            break;
                        case "Greek":
                            str_totalScore = "πετύχατε " + str_totalScore + " από σύνολο 20 μονάδων.";
                            break;
                    }    
                    // The text is written before the overlay is made visible. Hubs 0.1 and n.2
                    // hide the overlay again on a later pass.
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("ScoreOverlay")].text = str_totalScore;
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("ScoreOverlay")].IsVisible = true;
                    // The results use the BrateVel2 view, the same one hub 1.1 uses.
                    Game.CameraManager.CurrentCamera = Game.CameraManager.CameraNameDictionary["BrateVel2"];
                    Game.CameraManager.CurrentCamera.Update(new GameTime());
                    break;
                case "10.2":
                    // Hub 10.2 ends the game process through Game.Exit.
                    Game.Exit();
                    break;
                // Must be last
                default:
                    break;
            }
        }

        /// <summary>
        /// Does nothing when convo is null and returns at once for any conversation other than
        /// IT.1. For IT.1 at hub 1.5 it only writes two debug lines, so this override changes no
        /// camera.
        /// </summary>
        public override void OverrideCamera(String convo, string hub)
        {
            if (convo != null)
            {
                if (convo != "IT.1")
                    return;
                if (hub == "1.5")
                {
                    Debug.WriteLine("Caught end of convo 1.5");
                    Debug.WriteLine("Set Camera For 1.5");
                }
            }
        }

        /// <summary>
        /// Empty handler that StartGame attaches to ConvoChangedEvent and ResetCustomScript
        /// detaches, so conversation changes have no effect in this script.
        /// </summary>
        void ConvoManager_ConvoChangedEvent(Conversation convo)
        {
           
        }

        /// <summary>
        /// Returns the script to its state before StartGame. Scores and total go back to 0, the
        /// score text is emptied and the intro is armed again. Both handlers are detached, the
        /// player is placed through FixStartingPosition, and InPlay is cleared so Update does
        /// nothing until InPlay is set again.
        /// </summary>
        public override void ResetCustomScript()
        {
            // Every slot is zeroed because the b answers of 1.4 and 2.4, and the 6.5 and 7.5
            // answers other than a, keep the old value. Without this reset, scores from an earlier
            // run would carry into the next total.
            Q1score = 0;
            Q2score = 0;
            Q3score = 0;
            Q4score = 0;
            Q5score = 0;
            Q6score = 0;
            Q7score = 0;
            Q8score = 0;
            Q9score = 0;
            Q10score = 0;
            totalScore = 0;
            // An empty string is stored here rather than null, matching what the score text holds
            // before 10.1 fills it.
            str_totalScore = "";
            IntroTriggered = false;
            // Removing with a newly built delegate works because delegates for the same method on
            // the same instance compare equal. Each -= removes one subscription only.
            Game.ConvoManager.HubChangedEvent -= new ConvoManager.HubChangedEventHandler(this.ConvoManager_HubChangedEvent);
            Game.ConvoManager.ConvoChangedEvent -= new ConvoManager.ConvoChangedEventHandler(this.ConvoManager_ConvoChangedEvent);
            FixStartingPosition(new Vector3(-750, 0, 0), new Vector3(0, 0, 0), 90, 34);
            InPlay = false;
        }

        /// <summary>
        /// Attaches both conversation handlers, blanks the TopText item, registers the player model
        /// and sets InPlay so Update starts working. The first Update after this then starts the
        /// intro through InputUpdate.
        /// </summary>
        public override void StartGame()
        {
            // Each += adds another subscription. Calling StartGame twice without ResetCustomScript
            // in between would run every hub case twice per change.
            Game.ConvoManager.HubChangedEvent += new ConvoManager.HubChangedEventHandler(this.ConvoManager_HubChangedEvent);
            Game.ConvoManager.ConvoChangedEvent += new ConvoManager.ConvoChangedEventHandler(ConvoManager_ConvoChangedEvent);

            // TopText is looked up by name on the current screen, so the screen must already be
            // loaded when StartGame runs.
            Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName("TopText")].text = "";

            ModelDictionary = new Dictionary<string, DefaultModel>();
            ModelDictionary.Add("Player", Game.InputManager.Player);
           
            // InPlay is set last, after the handlers and dictionary are ready, so the next Update
            // can rely on them.
            InPlay = true;
        }

        /// <summary>
        /// Called from Update on each frame while InPlay is set. It mirrors the input manager's
        /// player onto the environment's Player model, then either starts the intro once or blanks
        /// the action wheel text.
        /// </summary>
        public void InputUpdate(GameTime gameTime)
        {
            // Update checks InPlay before calling here, so this test guards only calls made from
            // elsewhere.
            if (InPlay == false)
            {
                return;
            }

            // The environment model named Player is given the input manager's player position and
            // rotation and then updated with the frame's gameTime. A -1 id or a null input player
            // skips the copy for that frame.
            int PlayerId    = Game.EnviroManager.GetEnviroModelListIdByName("Player");     // Update Player in enviro mgr
            if (PlayerId != -1 && Game.InputManager.Player != null)
            {
                Game.EnviroManager.CurrentEnvironment.EnviroModels[PlayerId].Position = Game.InputManager.Player.Position;
                Game.EnviroManager.CurrentEnvironment.EnviroModels[PlayerId].Rotation = Game.InputManager.Player.Rotation;
                Game.EnviroManager.CurrentEnvironment.EnviroModels[PlayerId].UpdateModel(gameTime, Game);
            }
            
            // These eight flags are set to false here and not changed before the test below. So
            // once the intro has fired, the action-wheel branch is taken on every call.
            bool MovedForward = false;
            bool MovedBackward = false;
            bool TurnedLeft = false;
            bool TurnedRight = false;
            bool MouseLeft = false;
            bool MouseRight = false;
            bool ButtonX = false;
            bool ButtonY = false;
            
            
            // Refreshes the field that LoadingCustomScript reads, so a later reload can find the
            // player and reset its height.
            Player = Game.InputManager.Player;
            
            // start conversation on first update
            if (IntroTriggered == false)
            {
                // IntroTriggered is set before the conversation starts, so the intro starts only
                // once. Clearing InPlay makes Update return straight after this call without
                // storing the after states. Update then stays idle until InPlay is set again.
                IntroTriggered = true;
                InPlay = false;
                ActivateConversation("IT.0", "0.1");
            }
            else if ((MovedBackward == false) &&
                (MovedForward == false) &&
                (TurnedLeft == false) &&
                (TurnedRight == false) &&
                (MouseLeft == false) &&
                (MouseRight == false) &&
                (ButtonX == false) &&
                (ButtonY == false))
                // Clear the Action Wheel Text Boxes if NOT moving
            {
                // ActionWheel and its ActionA name are both checked for null first, because the
                // name picks which screen item has its text blanked.
                if ((Game.ScreenManager.CurrentScreen.ActionWheel != null ) &&
                    (Game.ScreenManager.CurrentScreen.ActionWheel.ActionA != null))
                {
                    string actionAName = Game.ScreenManager.CurrentScreen.ActionWheel.ActionA;
                    Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(actionAName)].text = "";
                }
            }
        
        }

        
        
        public override void Update(GameTime gameTime)
        {
            
            // Nothing is sampled while InPlay is false, so after an idle stretch cKbs and cGps
            // still hold the last values read before it.
            if (InPlay == false)
            {
                return;
            }

            DefaultModel Player = Game.InputManager.Player;

            // Update the prior gamepad state, if one is connected.
            if (GamePad.GetState(PlayerIndex.One).IsConnected == true)
            {
                // GetState is called once to test IsConnected and again to store the state. With
                // no pad connected, cGps keeps the last connected state.
                cGps = GamePad.GetState(PlayerIndex.One);
            }

            // Check the Keyboard State
            cKbs = Keyboard.GetState();

            // Subroutine to check for Input and Move accordingly
            InputUpdate(gameTime);
            
            // if the game has ended, stop here, and don't proceed with the after update code
            if (InPlay == false)
            {
                // InputUpdate clears InPlay on the frame that starts the intro. This second check
                // stops the after states being stored on that frame.
                return;
            }
            if (GamePad.GetState(PlayerIndex.One).IsConnected == true)
                {
                    // aGps follows cGps only while a pad is connected, matching the guard at the
                    // top of the method.
                    aGps = cGps;
                }
            // Copied last, so on the next Update aKbs holds this frame's keyboard state while cKbs
            // is sampled fresh.
            aKbs = cKbs;
        }
    }

}
