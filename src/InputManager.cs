using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using XNA_Engine_5_0_0;


namespace XNA_Engine_5_0_0
{
    /// <summary>
    /// Reads mouse, keyboard and pad player one, evaluates the comma-separated event rules on each
    /// environment model, and maps matching rules to four action buttons and an auto action. Also
    /// moves and turns the player in first person.
    /// </summary>
    public class InputManager
    {
        private Game1 Game;
        private DefaultModel player;
        public MouseState CurrentMouseState, ArchiveMouseState;
        public KeyboardState CurrentKeyboardState, ArchiveKeyboardState;
        public GamePadState CurrentPadState, ArchivePadState;

        private float Pitch { get; set; }
        private float Yaw { get; set; }
        private int DeltaX;
        private int DeltaY;
        private bool Action_A_Set = false;
        private bool Action_B_Set = false;
        private bool Action_C_Set = false;
        private bool Action_D_Set = false;
        private bool AutoAction_Set = false;

        /// <summary>
        /// Each holds the rule data that matched in the current poll, or null. The array is either
        /// a raw 18-field Main1 rule or a compact 3 to 5 element array from LogicDistancePoll, and
        /// its length decides how the label and PerformAction read it.
        /// </summary>
        public string[] ActionA;
        public string[] ActionB;
        public string[] ActionC;
        public string[] ActionD;
        public string[] AutoAction;

        /// <summary>
        /// Latch so an auto action runs once. It is cleared only at the end of FilterActionA or
        /// FilterAutoAction.
        /// </summary>
        private bool RunAutoAction = false;

        public DefaultModel Player
        {
            get { return player; }
            set { player = value; }
        }

        /// <summary>
        /// Last position and rotation given to the player by an action rule. Null until one runs.
        /// </summary>
        public Vector3? TempLocation = null;
        public Vector3? TempRotation = null;
        public KeyInputs Input = new KeyInputs();

        private bool freezeMovement = false;
        public bool FreezeMovement
        {
            get { return freezeMovement; }
            set { freezeMovement = value; }
        }

        private bool freezeCamera = false;
        public bool FreezeCamera
        {
            get { return freezeCamera; }
            set { freezeCamera = value; }
        }

        /// <summary>
        /// Must be built after EnviroManager, because the player lookup reads its current
        /// environment.
        /// </summary>
        public InputManager(Game1 Game)
        {
            this.Game = Game;
            GetPlayerModel();
        }

        /// <summary>
        /// Takes the first model whose role is "Player". When none is found, Player keeps its
        /// previous value, which may belong to another environment.
        /// </summary>
        public void GetPlayerModel()
        {
            bool bPlayerExists = false;

            for (int i = 0; i < Game.EnviroManager.CurrentEnvironment.EnviroModels.Count(); i++)
            {
                if (Game.EnviroManager.CurrentEnvironment.EnviroModels[i].RoleDescription == "Player")
                {
                    Player = Game.EnviroManager.CurrentEnvironment.EnviroModels[i];
                    bPlayerExists = true;
                    break;
                }
            }
            if (bPlayerExists == false)
            {
                System.Diagnostics.Debug.WriteLine("Player needs adding to scene");
            }
        }

        public void Update(GameTime gameTime)
        {
            // Input is read only while the game is active and the game window is this
            // application's foreground form, so typing into authoring forms does not drive the
            // game. Previous states are stored only in this branch, so the first frame after focus
            // returns compares against states from before focus was lost.
            if (Game.IsActive && System.Windows.Forms.Form.ActiveForm == System.Windows.Forms.Control.FromHandle(Game.Window.Handle) as System.Windows.Forms.Form)
            {
                CurrentMouseState = Mouse.GetState();
                CurrentKeyboardState = Keyboard.GetState();
                CurrentPadState = GamePad.GetState(PlayerIndex.One);

                // Order matters: rule polling runs before the action keys, so a key press acts on
                // rules matched this same frame. Press edges are found as down now and up in the
                // stored state.
                HudUpdateCheck();
                GamePlayUpdate(gameTime);
                ActionLogicPollCheck(gameTime);
                ActionInputCheck(gameTime);

                //Update the OldState
                ArchiveMouseState = CurrentMouseState;
                ArchiveKeyboardState = CurrentKeyboardState;
                ArchivePadState = CurrentPadState;
            }
        }

        /// <summary>
        /// Left/Right arrows and the left stick step to the next or previous hub or conversation.
        /// This is skipped on the "GamePlay" screen and while the HUD shows a visible action wheel
        /// button.
        /// </summary>
        private void HudUpdateCheck()
        {
            //Dont use mouse input if dialog is active!
            bool bVisibleButton = false;

            if (Game.ScreenManager.CurrentScreen.Name == "HUD")
            {
                //Define temp list of visible buttons on current screen
                foreach (ScreenItem item in Game.ScreenManager.CurrentScreen.ItemData)
                {
                    // Only buttons placed on the action wheel and visible count as a visible
                    // button.
                    if (item.type == ElementType.Button && item.WheelLocation != null && item.IsVisible)
                    {
                        if (item.IsVisible) { bVisibleButton = true; }
                    }
                }
            }

            if (bVisibleButton == true) { }
            else
            {
                if (Game.ScreenManager.CurrentScreen.Name == "GamePlay") { return; }

                if (CurrentKeyboardState.IsKeyDown(Keys.Right) && ArchiveKeyboardState.IsKeyUp(Keys.Right))
                {
                    Game.ConvoManager.LoadNextHubOrConvo();
                }
                if (CurrentKeyboardState.IsKeyDown(Keys.Left) && ArchiveKeyboardState.IsKeyUp(Keys.Left))
                {
                    Game.ConvoManager.LoadPrevHubORConvo();
                }
                // One step per stick push: it fires only when X crosses 0.5. Example: 0.3 then 0.7
                // steps once; holding 0.7 does not step again.
                if (CurrentPadState.ThumbSticks.Left.X > 0.5f && ArchivePadState.ThumbSticks.Left.X < 0.5f)
                {
                    Game.ConvoManager.LoadNextHubOrConvo();
                }
                if (CurrentPadState.ThumbSticks.Left.X < -0.5f && ArchivePadState.ThumbSticks.Left.X > -0.5f)
                {
                    Game.ConvoManager.LoadPrevHubORConvo();
                }
            }
        }

        private void ActionLogicPollCheck(GameTime gameTime)
        {
            // Rules are evaluated only on the game screen. Elsewhere the flags and arrays keep
            // their last values.
            if (Game.ScreenManager.GameScreen.Name != Game.ScreenManager.CurrentScreen.Name) { return; }

            // Flags and arrays are cleared every poll, so a button stays set only while its rule
            // keeps matching. When two rules match the same button, the later model or rule wins.
            Action_A_Set = false;
            Action_B_Set = false;
            Action_C_Set = false;
            Action_D_Set = false;
            AutoAction_Set = false;

            ActionA = null;
            ActionB = null;
            ActionC = null;
            ActionD = null;
            AutoAction = null;

            string prevTrigger = string.Empty;
            bool bCondition = false;

            foreach (DefaultModel model in Game.EnviroManager.CurrentEnvironment.EnviroModels)
            {
                if (model.EventLogicList == null || model.EventLogicList.Count < 1) { continue; }

                foreach (string r in model.EventLogicList)
                {
                    // Field 0 is the rule type and field 1 its subtype. Split always returns at
                    // least one element, so this check passes for every rule, and any type that
                    // reads field 1 needs it present.
                    string[] LogicMain = r.Split(',');

                    if (LogicMain.Count() < 1) { continue; }

                    string type = LogicMain[0];

                    switch (type)
                    {
                        // Main1 rules set buttons only when they have exactly 18 fields.
                        case "Main1":
                            if (LogicMain[1] == "Distance") { bCondition = LogicDistancePollMain1(LogicMain, model); }
                            if (LogicMain[1] == "Collision") { bCondition = LogicCollisionPollMain1(LogicMain, model); }
                            break;

                        // A bare "Distance" rule uses the same field layout as Event1.
                        case "Distance":
                            LogicDistancePoll(LogicMain, model);
                            break;
                        case "Event1":
                            if (LogicMain[1] == "Distance") { bCondition = LogicDistancePoll(LogicMain, model); }
                            break;

                        case "Event3":
                            // An Event3 change is applied on every poll while the model is Active,
                            // so it builds up frame after frame and does not run once.
                            if (LogicMain[1] == "Activated") { BasicActivationPoll(LogicMain, model); System.Diagnostics.Debug.WriteLine("activation Logic"); }
                            break;

                        case "Event4":
                            switch (LogicMain[1])
                            {
                                case "Position":
                                    PollPositionEV4(LogicMain, model);
                                    break;

                                case "Rotation":
                                    PollRotationEV4(LogicMain, model);
                                    break;

                                case "Scale":
                                    PollScaleEV4(LogicMain, model);
                                    break;

                                case "Visibility":
                                    PollVisibilityEV4(LogicMain, model);
                                    break;
                            }
                            break;
                    }
                }
            }

            // The auto action runs once when an auto rule first matches. Id -1 reaches only
            // FilterAutoAction in PerformAction.
            if (AutoAction_Set)
            {
                if (AutoAction != null && RunAutoAction == false)
                {
                    RunAutoAction = true;
                    PerformAction(-1);
                }
            }

            // The button label is always the last element of the array: [2], [3] or [4] for
            // compact arrays, which hold the rule's field 2, or [17] for an 18-field Main1 rule.
            if (Action_A_Set)
            {
                if (Game.ScreenManager.CurrentScreen.ActionWheel != null)
                {
                    if (Game.ScreenManager.CurrentScreen.ActionWheel.ActionA != null)
                    {
                        string buttonName = Game.ScreenManager.CurrentScreen.ActionWheel.ActionA;
                        if (ActionA != null)
                        {
                            if (ActionA.Count() == 4)
                            {
                                Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = ActionA[3];
                            }
                            else if (ActionA.Count() == 3)
                            {
                                Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = ActionA[2];
                            }
                            else if (ActionA.Count() == 5)
                            {
                                Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = ActionA[4];
                            }
                            else if (ActionA.Count() == 18)
                            {
                                Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = ActionA[17];
                            }
                        }
                    }
                }
            }
            else
            {
                if (Game.ScreenManager.CurrentScreen.ActionWheel != null)
                {
                    if (Game.ScreenManager.CurrentScreen.ActionWheel.ActionA != null)
                    {
                        string buttonName = Game.ScreenManager.CurrentScreen.ActionWheel.ActionA;

                        Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = "";
                    }
                }
            }

            // Unlike A, buttons B to D have no 5-element case, so a 15-field GoEnviro rule on them
            // leaves the label unchanged.
            if (Action_B_Set)
            {
                if (Game.ScreenManager.CurrentScreen.ActionWheel != null)
                {
                    if (Game.ScreenManager.CurrentScreen.ActionWheel.ActionB != null)
                    {
                        string buttonName = Game.ScreenManager.CurrentScreen.ActionWheel.ActionB;
                        if (ActionB != null)
                        {
                            if (ActionB.Count() == 4)
                            {
                                Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = ActionB[3];
                            }
                            else if (ActionB.Count() == 3)
                            {
                                Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = ActionB[2];
                            }
                            else if (ActionB.Count() == 18)
                            {
                                Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = ActionB[17];
                            }
                        }
                    }
                }
            }
            else
            {
                if (Game.ScreenManager.CurrentScreen.ActionWheel != null)
                {
                    if (Game.ScreenManager.CurrentScreen.ActionWheel.ActionB != null)
                    {
                        string buttonName = Game.ScreenManager.CurrentScreen.ActionWheel.ActionB;

                        Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = "";
                    }
                }
            }

            if (Action_C_Set)
            {
                if (Game.ScreenManager.CurrentScreen.ActionWheel != null)
                {
                    if (Game.ScreenManager.CurrentScreen.ActionWheel.ActionC != null)
                    {
                        string buttonName = Game.ScreenManager.CurrentScreen.ActionWheel.ActionC;
                        if (ActionC != null)
                        {
                            if (ActionC.Count() == 4)
                            {
                                Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = ActionC[3];
                            }
                            else if (ActionC.Count() == 3)
                            {
                                Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = ActionC[2];
                            }
                            else if (ActionC.Count() == 18)
                            {
                                Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = ActionC[17];
                            }
                        }
                    }
                }
            }
            else
            {
                if (Game.ScreenManager.CurrentScreen.ActionWheel != null)
                {
                    if (Game.ScreenManager.CurrentScreen.ActionWheel.ActionC != null)
                    {
                        string buttonName = Game.ScreenManager.CurrentScreen.ActionWheel.ActionC;

                        Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = "";
                    }
                }
            }

            if (Action_D_Set)
            {
                if (Game.ScreenManager.CurrentScreen.ActionWheel != null)
                {
                    if (Game.ScreenManager.CurrentScreen.ActionWheel.ActionD != null)
                    {
                        string buttonName = Game.ScreenManager.CurrentScreen.ActionWheel.ActionD;

                        if (ActionD != null)
                        {
                            if (ActionD.Count() == 4)
                            {
                                Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = ActionD[3];
                            }
                            else if (ActionD.Count() == 3)
                            {
                                Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = ActionD[2];
                            }
                            else if (ActionD.Count() == 18)
                            {
                                Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = ActionD[17];
                            }
                        }
                    }
                }
            }
            else
            {
                if (Game.ScreenManager.CurrentScreen.ActionWheel != null)
                {
                    if (Game.ScreenManager.CurrentScreen.ActionWheel.ActionD != null)
                    {
                        string buttonName = Game.ScreenManager.CurrentScreen.ActionWheel.ActionD;

                        Game.ScreenManager.CurrentScreen.ItemData[Game.ScreenManager.GetItemIDFromItemListByName(buttonName)].text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Only the "Vector.X" selector compares anything. Fields: [3] operator, [4] value, [8]
        /// state name, [9] bool for Active.
        /// </summary>
        private void PollPositionEV4(String[] logic, DefaultModel model)
        {
            Vector3 vecActual = new Vector3();

            switch (logic[2])
            {
                case "Vector":
                    vecActual.X = float.Parse(logic[4]);
                    vecActual.Y = float.Parse(logic[5]);
                    vecActual.Z = float.Parse(logic[6]);
                    break;

                case "Vector.X":
                    vecActual.X = float.Parse(logic[4]);

                    switch (logic[3])
                    {
                        // Exact float comparison: it holds only when X equals the parsed value bit
                        // for bit.
                        case "==":
                            if (model.Position.X == vecActual.X)
                            {
                                switch (logic[8])
                                {
                                    // Both names set Active from field 9, so field 9 alone decides
                                    // the new state.
                                    case "Activated": model.Active = System.Convert.ToBoolean(logic[9]); break;
                                    case "De-Activated": model.Active = System.Convert.ToBoolean(logic[9]); break;
                                    case "Picked Up": break;
                                    case "Put Down": break;
                                }
                            }
                            break;

                        case "!=":
                            if (model.Position.X != vecActual.X)
                            {
                                switch (logic[8])
                                {
                                    case "Activated": model.Active = System.Convert.ToBoolean(logic[9]); break;
                                    case "De-Activated": model.Active = System.Convert.ToBoolean(logic[9]); break;
                                    case "Picked Up": break;
                                    case "Put Down": break;
                                }
                            }
                            break;

                        case ">=":
                            if (model.Position.X >= vecActual.X)
                            {
                                switch (logic[8])
                                {
                                    case "Activated": model.Active = System.Convert.ToBoolean(logic[9]); break;
                                    case "De-Activated": model.Active = System.Convert.ToBoolean(logic[9]); break;
                                    case "Picked Up": break;
                                    case "Put Down": break;
                                }
                            }
                            break;

                        case "<=":
                            if (model.Position.X <= vecActual.X)
                            {
                                switch (logic[8])
                                {
                                    case "Activated": model.Active = System.Convert.ToBoolean(logic[9]); break;
                                    case "De-Activated": model.Active = System.Convert.ToBoolean(logic[9]); break;
                                    case "Picked Up": break;
                                    case "Put Down": break;
                                }
                            }
                            break;

                        case ">":
                            if (model.Position.X > vecActual.X)
                            {
                                switch (logic[8])
                                {
                                    case "Activated": model.Active = System.Convert.ToBoolean(logic[9]); break;
                                    case "De-Activated": model.Active = System.Convert.ToBoolean(logic[9]); break;
                                    case "Picked Up": break;
                                    case "Put Down": break;
                                }
                            }
                            break;

                        case "<":
                            if (model.Position.X < vecActual.X)
                            {
                                switch (logic[8])
                                {
                                    case "Activated": model.Active = System.Convert.ToBoolean(logic[9]); break;
                                    case "De-Activated": model.Active = System.Convert.ToBoolean(logic[9]); break;
                                    case "Picked Up": break;
                                    case "Put Down": break;
                                }
                            }
                            break;
                    }
                    break;

                case "Vector.Y":
                    vecActual.Y = float.Parse(logic[5]);
                    break;

                case "Vector.Z":
                    vecActual.Z = float.Parse(logic[6]);
                    break;
            }
        }

        private void PollRotationEV4(string[] logic, DefaultModel model)
        {
            Vector3 vecActual = new Vector3();
            switch (logic[2])
            {
                case "Vector":
                    vecActual.X = float.Parse(logic[4]);
                    vecActual.Y = float.Parse(logic[5]);
                    vecActual.Z = float.Parse(logic[6]);
                    break;

                case "Vector.X":
                    vecActual.X = float.Parse(logic[4]);
                    break;

                case "Vector.Y":
                    vecActual.Y = float.Parse(logic[5]);
                    break;

                case "Vector.Z":
                    vecActual.Z = float.Parse(logic[6]);
                    break;
            }
        }

        private void PollScaleEV4(String[] logic, DefaultModel model)
        {
            Vector3 vecActual = new Vector3();
            switch (logic[2])
            {
                case "Vector":
                    vecActual.X = float.Parse(logic[4]);
                    vecActual.Y = float.Parse(logic[5]);
                    vecActual.Z = float.Parse(logic[6]);
                    break;

                case "Vector.X":
                    break;

                case "Vector.Y":
                    break;

                case "Vector.Z":
                    break;
            }
        }

        private void PollVisibilityEV4(String[] logic, DefaultModel model)
        {
        }

        /// <summary>
        /// Layout: [3] Position, Rotation or Scale; [4] selector; [5] "+=" or "-="; [6..8] x, y, z.
        /// Vector.X reads only [6], Vector.Y only [7], Vector.Z only [8]. An unknown selector
        /// leaves a zero vector and changes nothing.
        /// </summary>
        private void BasicActivationPoll(String[] logic, DefaultModel model)
        {
            if (model.Active == false) { return; }

            String outA = logic[3];
            String outB = logic[4];
            String Condition = logic[5];
            Vector3 vecActual = new Vector3();
            string buttonContent = string.Empty;

            // Example: "Event3,Activated,_,Position,Vector.Y,+=,0,2,0" lifts the model 2 units per
            // poll, 120 units a second at 60 polls.
            switch (outB)
            {
                case "Vector": vecActual = new Vector3(float.Parse(logic[6]), float.Parse(logic[7]), float.Parse(logic[8])); break;
                case "Vector.X": vecActual = new Vector3(float.Parse(logic[6]), 0, 0); break;
                case "Vector.Y": vecActual = new Vector3(0, float.Parse(logic[7]), 0); break;
                case "Vector.Z": vecActual = new Vector3(0, 0, float.Parse(logic[8])); break;
            }

            switch (Condition)
            {
                case "+=":
                    switch (outA)
                    {
                        case "Position":
                            model.Position += vecActual;
                            break;

                        case "Rotation":
                            model.Rotation += vecActual;
                            break;

                        case "Scale":
                            model.Scale += vecActual;
                            break;
                    }
                    break;

                case "-=":
                    switch (outA)
                    {
                        case "Position":
                            model.Position -= vecActual;
                            break;

                        case "Rotation":
                            model.Rotation -= vecActual;
                            break;

                        case "Scale":
                            model.Scale -= vecActual;
                            break;
                    }
                    break;
            }
        }

        private bool LogicCollisionPollMain1(String[] logic, DefaultModel model)
        {
            bool bCollisionCondition = false;

            if (logic.Count() == 18)
            {
            }

            return bCollisionCondition;
        }

        /// <summary>
        /// Main1 Distance layout (18 fields): [2] other model, [3] comparison, [4] integer
        /// distance, [5] button id, [6] function, [7..10] inputs A to D, [11..13] location,
        /// [14..16] rotation, [17] label. Any other length returns false.
        /// </summary>
        private bool LogicDistancePollMain1(String[] logic, DefaultModel model)
        {
            bool bWithinCondition = false;

            if (logic.Count() == 18)
            {
                string activateScript = logic[17];

                int id = Game.EnviroManager.GetEnviroModelListIdByName(logic[2]);
                // An unknown model name returns false before any field past [2] is read.
                if (id == -1)
                {
                    return false;
                }
                DefaultModel condModel = Game.EnviroManager.CurrentEnvironment.EnviroModels[id];
                string condition = logic[3];
                // Convert.ToInt32 throws on a value such as "12.5". The exception reaches
                // Game1.Update's catch and ends this input update.
                int condDist = Convert.ToInt32(logic[4]);
                string buttonID = logic[5];
                float distance = Vector3.Distance(model.Position, condModel.Position);

                switch (condition)
                {
                    case "==":
                        // The float distance is compared with an integer. Example: "<=,10" matches
                        // at 10.0 and not at 10.01.
                        if (distance == condDist)
                        {
                            bWithinCondition = true;
                        }
                        break;

                    case "<=":
                        if (distance <= condDist)
                        {
                            bWithinCondition = true;
                        }
                        break;

                    case ">=":
                        if (distance >= condDist)
                        {
                            bWithinCondition = true;
                        }
                        break;

                    case "<":
                        if (distance < condDist)
                        {
                            bWithinCondition = true;
                        }
                        break;

                    case ">":
                        if (distance > condDist)
                        {
                            bWithinCondition = true;
                        }

                        break;
                }

                if (bWithinCondition)
                {
                    // Spaced and unspaced button names are both accepted here. An unknown id still
                    // returns true but sets no button.
                    switch (buttonID)
                    {
                        case "Action A":
                        case "ActionA":
                            Action_A_Set = true;
                            ActionA = logic;
                            break;
                        case "Action B":
                        case "ActionB":
                            Action_B_Set = true;
                            ActionB = logic;
                            break;
                        case "Action C":
                        case "ActionC":
                            Action_C_Set = true;
                            ActionC = logic;
                            break;
                        case "Action D":
                        case "ActionD":
                            Action_D_Set = true;
                            ActionD = logic;
                            break;
                        case "Auto":
                            System.Diagnostics.Debug.WriteLine("Auto trigger");
                            AutoAction_Set = true;
                            AutoAction = logic;
                            break;
                        case "auto":
                            System.Diagnostics.Debug.WriteLine("Auto trigger");
                            AutoAction_Set = true;
                            AutoAction = logic;
                            break;
                    }
                }
            }

            return bWithinCondition;
        }

        /// <summary>
        /// Event1 layout: [2] label trigger, [3] other model, [4] comparison, [5] integer distance,
        /// [6] button id, [7] function, [8] target name. Extra fields depend on length: 10 fields
        /// for GoConvoHub with [9] the hub; 15 fields for GoEnviro with [9..11] location and
        /// [12..14] rotation.
        /// </summary>
        private bool LogicDistancePoll(String[] logic, DefaultModel model)
        {
            bool bWithinCondition = false;

            // Fields up to [7] are read before any length check, so every rule here needs at least
            // 8 fields or indexing throws.
            string prevTrigger = logic[2];
            int id = Game.EnviroManager.GetEnviroModelListIdByName(logic[3]);
            if (id == -1)
            {
                return false;
            }
            DefaultModel condModel = Game.EnviroManager.CurrentEnvironment.EnviroModels[id];
            string condition = logic[4];
            int condDist = int.Parse(logic[5]);
            string buttonID = logic[6];
            string output = logic[7];
            string buttonContent = string.Empty;
            string outputA = string.Empty;
            string outputB = string.Empty;
            string outputC = string.Empty;

            if (logic.Count() == 10 && logic[0] == "Event1")
            {
                if (logic[7] == "GoConvoHub")
                {
                    buttonContent = logic[8];
                    outputA = logic[9];
                }
            }
            else if (logic.Count() == 9 && logic[0] == "Event1")
            {
                if (logic[7] == "Activate") { buttonContent = logic[8]; }
                if (logic[7] == "GoEnviro") { buttonContent = logic[8]; }
                if (logic[7] == "GoCam") { buttonContent = logic[8]; }
            }
            else if (logic.Count() == 15 && logic[0] == "Event1")
            {
                if (logic[7] == "GoEnviro")
                {
                    buttonContent = logic[8];

                    float xL;
                    float yL;
                    float zL;

                    float xR;
                    float yR;
                    float zR;

                    // The literal "null" stands for 0 in that axis.
                    if (logic[9] != "null") { xL = float.Parse(logic[9]); }
                    else { xL = 0; }

                    if (logic[10] != "null") { yL = float.Parse(logic[10]); }
                    else { yL = 0; }

                    if (logic[11] != "null") { zL = float.Parse(logic[11]); }
                    else { zL = 0; }

                    outputA = new Vector3(xL, yL, zL).ToString();

                    if (logic[12] != "null") { xR = float.Parse(logic[12]); }
                    else { xR = 0; }

                    if (logic[13] != "null") { yR = float.Parse(logic[13]); }
                    else { yR = 0; }

                    if (logic[14] != "null") { zR = float.Parse(logic[14]); }
                    else { zR = 0; }
                    // Vectors are passed on as comma-joined text, e.g. 10, 0, -5 gives "10,0,-5".
                    // ActivateEnvironment splits on commas and parses integers, so a fraction or a
                    // culture with comma decimals stops the move there.
                    outputA = xL + "," + yL + "," + zL;
                    outputB = xR + "," + yR + "," + zR;
                }
            }

            float distance = Vector3.Distance(model.Position, condModel.Position);

            string[] tempLogic1;

            // Compact array shapes: 15 fields give {function, target, location, rotation,
            // trigger}; 9 or 10 give {function, target, hub, trigger}, with the hub empty for 9;
            // any other length gives {function, target, trigger}.
            if (logic.Count() == 15)
            {
                tempLogic1 = new string[] { output, buttonContent, outputA, outputB, prevTrigger };
            }
            else if (logic.Count() > 8)
            {
                tempLogic1 = new string[] { output, buttonContent, outputA, prevTrigger };
            }
            else
            {
                tempLogic1 = new string[] { output, buttonContent, prevTrigger };
            }

            switch (condition)
            {
                case "==":
                    if (distance == condDist)
                    {
                        bWithinCondition = true;
                    }

                    break;

                case "<=":
                    if (distance <= condDist)
                    {
                        bWithinCondition = true;
                    }
                    break;

                case ">=":
                    if (distance >= condDist)
                    {
                        bWithinCondition = true;
                    }
                    break;

                case "<":
                    if (distance < condDist)
                    {
                        bWithinCondition = true;
                    }
                    break;

                case ">":
                    if (distance > condDist)
                    {
                        bWithinCondition = true;
                    }

                    break;
            }

            if (bWithinCondition)
            {
                // Only spaced names match here. "ActionA" or "Auto" in an Event1 rule sets
                // nothing.
                switch (buttonID)
                {
                    case "Action A":
                        Action_A_Set = true;
                        ActionA = tempLogic1;
                        break;
                    case "Action B":
                        Action_B_Set = true;
                        ActionB = tempLogic1;
                        break;
                    case "Action C":
                        Action_C_Set = true;
                        ActionC = tempLogic1;
                        break;
                    case "Action D":
                        Action_D_Set = true;
                        ActionD = tempLogic1;
                        break;
                }
            }

            return bWithinCondition;
        }

        /// <summary>
        /// Keys fire on the press edge only. Pad A, B, X and Y map to actions 0 to 3, and only
        /// while a player model is known.
        /// </summary>
        private void ActionInputCheck(GameTime gameTime)
        {
            if (Game.ScreenManager.GameScreen.Name != Game.ScreenManager.CurrentScreen.Name) { return; }

            if (CurrentKeyboardState.IsKeyDown(Input.ActionA) && ArchiveKeyboardState.IsKeyUp(Input.ActionA))
            {
                System.Diagnostics.Debug.WriteLine("Perform Action A");
                PerformAction(0);
            }
            if (CurrentKeyboardState.IsKeyDown(Input.ActionB) && ArchiveKeyboardState.IsKeyUp(Input.ActionB))
            {
                System.Diagnostics.Debug.WriteLine("Perform Action B");
                PerformAction(1);
            }
            if (CurrentKeyboardState.IsKeyDown(Input.ActionC) && ArchiveKeyboardState.IsKeyUp(Input.ActionC))
            {
                System.Diagnostics.Debug.WriteLine("Perform Action C");
                PerformAction(2);
            }
            if (CurrentKeyboardState.IsKeyDown(Input.ActionD) && ArchiveKeyboardState.IsKeyUp(Input.ActionD))
            {
                System.Diagnostics.Debug.WriteLine("Perform Action D");
                PerformAction(3);
            }

            if (Player != null)
            {
                if (CurrentPadState.IsConnected)
                {
                    if (CurrentPadState.Buttons.A == ButtonState.Pressed && ArchivePadState.Buttons.A == ButtonState.Released)
                    {
                        PerformAction(0);
                    }
                    if (CurrentPadState.Buttons.B == ButtonState.Pressed && ArchivePadState.Buttons.B == ButtonState.Released)
                    {
                        PerformAction(1);
                    }
                    if (CurrentPadState.Buttons.X == ButtonState.Pressed && ArchivePadState.Buttons.X == ButtonState.Released)
                    {
                        PerformAction(2);
                    }
                    if (CurrentPadState.Buttons.Y == ButtonState.Pressed && ArchivePadState.Buttons.Y == ButtonState.Released)
                    {
                        PerformAction(3);
                    }
                }
            }
        }

        /// <summary>
        /// Handles only 18-field Main1 arrays: [6] function, [7..10] inputs A to D, [11..16]
        /// integer location and rotation, with "null" read as 0.
        /// </summary>
        private void FilterActionA()
        {
            if (ActionA == null || ActionA.Count() != 18) { return; }

            string[] tempActionA = ActionA;
            string function = tempActionA[6];
            string ActionAInputA = tempActionA[7];
            string ActionAInputB = tempActionA[8];

            string ActionAInputC = tempActionA[9];
            string ActionAInputD = tempActionA[10];

            int locationX;
            // A non-integer value throws here. The exception ends the whole input update through
            // Game1.Update's catch.
            if (tempActionA[11] != "null") { locationX = Convert.ToInt32(tempActionA[11]); } else { locationX = 0; }
            int locationY;
            if (tempActionA[12] != "null") { locationY = Convert.ToInt32(tempActionA[12]); } else { locationY = 0; }
            int locationZ;
            if (tempActionA[13] != "null") { locationZ = Convert.ToInt32(tempActionA[13]); } else { locationZ = 0; }

            int rotationX;
            if (tempActionA[14] != "null") { rotationX = Convert.ToInt32(tempActionA[14]); } else { rotationX = 0; }
            int rotationY;
            if (tempActionA[15] != "null") { rotationY = Convert.ToInt32(tempActionA[15]); } else { rotationY = 0; }
            int rotationZ;
            if (tempActionA[16] != "null") { rotationZ = Convert.ToInt32(tempActionA[16]); } else { rotationZ = 0; }

            switch (function)
            {
                case "GoScreen":
                    SetScreen(ActionAInputA);
                    break;

                case "GoEnviro":
                    break;

                case "GoCam":
                    break;

                case "GoConvoHub":
                    SetConversation(ActionAInputA);
                    SetDialogHub(ActionAInputB);
                    break;

                case "PickUp":
                    break;

                case "Activate":
                    break;
            }

            // Inputs C and D switch environment and camera whatever the function is. "null" leaves
            // them as they are.
            if (ActionAInputC != "null")
            {
                SetEnvironment(ActionAInputC);
                System.Diagnostics.Debug.WriteLine("Setting environment!");
            }
            else { }

            if (ActionAInputD != "null")
            {
                SetCamera(ActionAInputD);
                System.Diagnostics.Debug.WriteLine("Setting camera!");
            }
            else { }

            // The player is looked up again after a possible environment switch, because the
            // player model belongs to the current environment.
            GetPlayerModel();
            Vector3 tVector = new Vector3(locationX, locationY, locationZ);
            // Fields given as "null" keep the player's current value only when every number given
            // is zero. Example: "null,null,null" keeps the position, "0,0,0" moves to the origin,
            // and "null,5,null" moves to (0, 5, 0).
            if (tVector != Vector3.Zero)
            {
                Player.Position = tVector;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("location null check!");
                if (tempActionA[11] == "null") { tVector.X = Player.Position.X; }
                if (tempActionA[12] == "null") { tVector.Y = Player.Position.Y; }
                if (tempActionA[13] == "null") { tVector.Z = Player.Position.Z; }
            }

            Player.Position = tVector;
            TempLocation = tVector;

            Vector3 tVectorR = new Vector3(rotationX, rotationY, rotationZ);
            if (tVectorR != Vector3.Zero)
            {
                Player.Rotation = tVectorR;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("rotation null check!");
                if (tempActionA[14] == "null") { tVectorR.X = Player.Rotation.X; }
                if (tempActionA[15] == "null") { tVectorR.Y = Player.Rotation.Y; }
                if (tempActionA[16] == "null") { tVectorR.Z = Player.Rotation.Z; }
            }

            Player.Rotation = tVectorR;
            TempRotation = tVectorR;

            // Clears the auto latch so the next matching auto rule can run again.
            RunAutoAction = false;
        }

        /// <summary>
        /// No length check: only 18-field Main1 rules are ever stored in AutoAction, so fields
        /// [6..16] exist.
        /// </summary>
        private void FilterAutoAction()
        {
            // Called by every PerformAction as well, so a matching auto rule runs again on each
            // action key or pad button press.
            if (AutoAction == null) { return; }

            string[] tempActionA = AutoAction;
            string function = tempActionA[6];
            string ActionAInputA = tempActionA[7];
            string ActionAInputB = tempActionA[8];

            string ActionAInputC = tempActionA[9];
            string ActionAInputD = tempActionA[10];

            int locationX;
            if (tempActionA[11] != "null") { locationX = Convert.ToInt32(tempActionA[11]); } else { locationX = 0; }
            int locationY;
            if (tempActionA[12] != "null") { locationY = Convert.ToInt32(tempActionA[12]); } else { locationY = 0; }
            int locationZ;
            if (tempActionA[13] != "null") { locationZ = Convert.ToInt32(tempActionA[13]); } else { locationZ = 0; }

            int rotationX;
            if (tempActionA[14] != "null") { rotationX = Convert.ToInt32(tempActionA[14]); } else { rotationX = 0; }
            int rotationY;
            if (tempActionA[15] != "null") { rotationY = Convert.ToInt32(tempActionA[15]); } else { rotationY = 0; }
            int rotationZ;
            if (tempActionA[16] != "null") { rotationZ = Convert.ToInt32(tempActionA[16]); } else { rotationZ = 0; }

            switch (function)
            {
                case "GoScreen":
                    SetScreen(ActionAInputA);
                    break;

                case "GoEnviro":
                    break;

                case "GoCam":
                    break;

                case "GoConvoHub":
                    SetConversation(ActionAInputA);
                    SetDialogHub(ActionAInputB);
                    break;

                case "PickUp":
                    break;

                case "Activate":
                    break;
            }

            if (ActionAInputC != "null")
            {
                SetEnvironment(ActionAInputC);
                System.Diagnostics.Debug.WriteLine("Setting environment!");
            }
            else { }

            if (ActionAInputD != "null")
            {
                SetCamera(ActionAInputD);
                System.Diagnostics.Debug.WriteLine("Setting camera!");
            }
            else { }

            GetPlayerModel();
            Vector3 tVector = new Vector3(locationX, locationY, locationZ);
            if (tVector != Vector3.Zero)
            {
                Player.Position = tVector;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("location null check!");
                if (tempActionA[11] == "null") { tVector.X = Player.Position.X; }
                if (tempActionA[12] == "null") { tVector.Y = Player.Position.Y; }
                if (tempActionA[13] == "null") { tVector.Z = Player.Position.Z; }
            }

            Player.Position = tVector;
            TempLocation = tVector;

            Vector3 tVectorR = new Vector3(rotationX, rotationY, rotationZ);
            if (tVectorR != Vector3.Zero)
            {
                Player.Rotation = tVectorR;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("rotation null check!");
                if (tempActionA[14] == "null") { tVectorR.X = Player.Rotation.X; }
                if (tempActionA[15] == "null") { tVectorR.Y = Player.Rotation.Y; }
                if (tempActionA[16] == "null") { tVectorR.Z = Player.Rotation.Z; }
            }

            Player.Rotation = tVectorR;
            TempRotation = tVectorR;

            RunAutoAction = false;
        }

        private void SetEnvironment(string name)
        {
            int envID = Game.EnviroManager.GetEnviroListIdByName(name);
            Game.EnviroManager.CurrentEnvironment = Game.EnviroManager.EnviroIdDictionary[envID];
        }

        private void SetCamera(string name)
        {
            int camID = Game.CameraManager.GetCameraListIdFromName(name);
            Game.CameraManager.CurrentCamera = Game.CameraManager.CameraIdDictionary[camID];
        }

        private void SetScreen(string name)
        {
            int screenID = Game.ScreenManager.GetScreenIdFromName(name);
            Game.ScreenManager.CurrentScreen = Game.ScreenManager.ScreenIdDictionary[screenID];
        }

        /// <summary>
        /// The HUD screen is made current first. A missing HUD is only logged, and an unknown
        /// conversation name leaves the current conversation in place.
        /// </summary>
        private void SetConversation(string name)
        {
            int screenID = Game.ScreenManager.GetScreenIdFromName("HUD");

            if (screenID != -1)
            {
                Game.ScreenManager.CurrentScreen = Game.ScreenManager.ScreenIdDictionary[screenID];
            }
            else { System.Diagnostics.Debug.WriteLine("Error: HUD Missing"); }

            int convoID = Game.ConvoManager.GetConvoListIdFromName(name);

            if (convoID != -1)
            {
                Game.ConvoManager.CurrentConversation = Game.ConvoManager.ConversationData.Conversations[convoID];
            }

            Game.EnviroManager.GetPlayerTempLocRot();
        }

        /// <summary>
        /// The hub is looked up in CurrentConversation, so SetConversation must run before this, as
        /// in the GoConvoHub cases.
        /// </summary>
        private void SetDialogHub(string name)
        {
            int hubID = Game.ConvoManager.GetHubIdFromHubName(name);
            if (hubID != -1)
            {
                Game.ConvoManager.CurrentConversationHub = Game.ConvoManager.CurrentConversation.ConversationHubs[hubID];
                Game.ConvoManager.DoDefaultLoadOfHub();
            }

            Game.EnviroManager.GetPlayerTempLocRot();
        }

        private void SetPickUpStatus(string name)
        {
        }

        private void SetActiveStatus(string name)
        {
        }

        /// <summary>
        /// Id 0 to 3 come from keys or pad buttons, -1 from the auto action. Only ids 0 and 1 have
        /// handlers below; the others run FilterAutoAction alone.
        /// </summary>
        private void PerformAction(int id)
        {
            if (id == 0) { FilterActionA(); } // the long Action A rule runs on Action A's key only
            FilterAutoAction();
            string function = string.Empty;
            string outA = string.Empty;
            string outB = string.Empty;
            string outC = string.Empty;
            string outD = string.Empty;

            switch (id)
            {
                case 0: //Action A
                    if (ActionA == null) { break; }
                    // Array length picks the fields. An 18-field Main1 array fits none of these
                    // sizes, so it sets no function and is handled only by FilterActionA.
                    if (ActionA.Count() == 3)
                    {
                        function = ActionA[0];
                        outA = ActionA[1];
                    }
                    if (ActionA.Count() == 4)
                    {
                        function = ActionA[0];
                        outA = ActionA[1];
                        outB = ActionA[2];
                    }
                    // In the 5-element GoEnviro shape, outB is the location text, outC the
                    // rotation text, and outD the label trigger.
                    if (ActionA.Count() == 5)
                    {
                        function = ActionA[0];
                        outA = ActionA[1];
                        outB = ActionA[2];
                        outC = ActionA[3];
                        outD = ActionA[4];
                    }
                    switch (function)
                    {
                        // outA is the rule's field 8: the camera, model or conversation name. For
                        // GoConvoHub, outB is field 9, the hub.
                        case "GoConvoHub": ActivateConversation(function, outA, outB); break;
                        case "GoCam": ActivateCamera(function, outA, outB); break;
                        case "Activate": ActivateNamedModel(function, outA, outB); break;
                        case "GoEnviro": ActivateEnvironment(function, outA, outB, outC, outD); break;
                    }
                    break;

                case 1: //Action B
                    if (ActionB == null) { break; }
                    if (ActionB.Count() == 3)
                    {
                        function = ActionB[0];
                        outA = ActionB[1];
                    }
                    if (ActionB.Count() == 4)
                    {
                        function = ActionB[0];
                        outA = ActionB[1];
                        outB = ActionB[2];
                    }
                    switch (function)
                    {
                        case "GoConvoHub": ActivateConversation(function, outA, outB); break;
                        case "Activate": ActivateNamedModel(function, outA, outB); break;
                    }
                    break;
            }
        }

        private void ActivateCamera(string function, string outA, string outB)
        {
            System.Diagnostics.Debug.WriteLine("Activating camera: " + outA);
            int camID = Game.CameraManager.GetCameraListIdFromName(outA);
            Game.CameraManager.CurrentCamera = Game.CameraManager.CameraIdDictionary[camID];
        }

        /// <summary>
        /// The environment switches before the vectors are parsed. A parse failure keeps the new
        /// environment and leaves the player where it was.
        /// </summary>
        private void ActivateEnvironment(string function, string outA, string outB, string outC, string outD)
        {
            System.Diagnostics.Debug.WriteLine("Activating environment: " + outA);
            int envID = Game.EnviroManager.GetEnviroListIdByName(outA);
            Game.EnviroManager.CurrentEnvironment = Game.EnviroManager.EnviroIdDictionary[envID];

            try
            {
                string[] cust1 = outB.Split(',');

                int x = Convert.ToInt32(cust1[0]);
                int y = Convert.ToInt32(cust1[1]);
                int z = Convert.ToInt32(cust1[2]);

                Vector3 tempV = new Vector3(x, y, z);
                System.Diagnostics.Debug.WriteLine("Location: " + tempV.ToString());

                string[] cust2 = outC.Split(',');

                int x2 = Convert.ToInt32(cust2[0]);
                int y2 = Convert.ToInt32(cust2[1]);
                int z2 = Convert.ToInt32(cust2[2]);

                Vector3 tempV2 = new Vector3(x2, y2, z2);
                System.Diagnostics.Debug.WriteLine("Rotation: " + tempV2.ToString());

                GetPlayerModel();
                if (Player != null)
                {
                    Player.Position = tempV;
                    Player.Rotation = tempV2;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Cannot Set Location");
            }
        }

        private void ActivateNamedModel(string function, string outA, string outB)
        {
            System.Diagnostics.Debug.WriteLine("Activating model: " + outA);
            int id = Game.EnviroManager.GetEnviroModelListIdByName(outA);
            if (id == -1) { return; }
            Game.EnviroManager.CurrentEnvironment.EnviroModels[id].Active = true;
        }

        private void DeActivateNamedModel(string function, string outA, string outB)   //System only... not to be used by Events
        {
            System.Diagnostics.Debug.WriteLine("De-Activating model: " + outA);
            int id = Game.EnviroManager.GetEnviroModelListIdByName(outA);
            if (id == -1) { return; }
            Game.EnviroManager.CurrentEnvironment.EnviroModels[id].Active = false;
        }

        private void ActivateConversation(string function, string outA, string outB)
        {
            int screenID = Game.ScreenManager.GetScreenIdFromName("HUD");
            Game.ScreenManager.CurrentScreen = Game.ScreenManager.ScreenIdDictionary[screenID];
            int convoID = Game.ConvoManager.GetConvoListIdFromName(outA);
            int hubID = -1;

            if (convoID != -1)
            {
                Game.ConvoManager.CurrentConversation = Game.ConvoManager.ConversationData.Conversations[convoID];
            }
            // Stops when no conversation was ever set, because there is no hub list to read.
            if (Game.ConvoManager.CurrentConversation == null) { return; }

            // An empty hub name uses the conversation's entry hub, and an unknown entry hub falls
            // back to hub 0. Hub 0 must exist in either case.
            if (outB != string.Empty)
            {
                hubID = Game.ConvoManager.GetHubIdFromHubName(outB);
                if (hubID == -1) { hubID = 0; } // a hub not in the conversation: load its default, as for an out of date entry hub
            }
            else
            {
                if (Game.ConvoManager.CurrentConversation.ConvoEntryHub != null)
                {
                    string outC = Game.ConvoManager.CurrentConversation.ConvoEntryHub;
                    int tempID = Game.ConvoManager.GetHubIdFromHubName(outC);
                    if (tempID != -1)
                    {
                        hubID = tempID;
                        System.Diagnostics.Debug.WriteLine("Entry hub defined and loaded");
                    }
                    else
                    {
                        hubID = 0;
                        System.Diagnostics.Debug.WriteLine("Entry hub defined out of date, loading default");
                    }
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("No Entry hub defined!");
                    Game.ConvoManager.CurrentConversationHub = Game.ConvoManager.CurrentConversation.ConversationHubs[0];
                    hubID = 0;
                }
            }
            Game.ConvoManager.CurrentConversationHub = Game.ConvoManager.CurrentConversation.ConversationHubs[hubID];
            Game.ConvoManager.DoDefaultLoadOfHub();
        }

        /// <summary>
        /// Runs only on the game screen while the custom script reports InPlay.
        /// </summary>
        public void GamePlayUpdate(GameTime gameTime)
        {
            if (Game.ScreenManager.CurrentScreen.Name != Game.ScreenManager.GameScreen.Name) { return; }
            if (Game.CustomScript == null) { return; }
            if (Game.CustomScript.InPlay == false) { return; }

            // A player found this frame is first updated on the next frame. The code below moves
            // it now.
            if (Player == null)
            {
                GetPlayerModel();
            }
            else
            {
                // The facing matrix is rebuilt from Rotation.Y before any move, so this frame's
                // steps use this frame's facing.
                Player.RotationMatrix_Y = Matrix.CreateRotationY(MathHelper.ToRadians(Player.Rotation.Y));
                Player.UpdateModel(gameTime, Game);
            }
            if (Player == null) { return; }

            //Upstairs Code here

            Vector3 tempVec = Player.Position;

            // Height is forced to 60 when upstairs and 0 otherwise, overriding any vertical motion
            // each frame. With the first-person eye offset of 150, the eye sits at 210 upstairs.
            if (Game.CustomScript != null)
            {
                if (Game.CustomScript.Upstairs)
                {
                    tempVec.Y = 60;
                }
                else
                {
                    tempVec.Y = 0;
                }
            }

            Player.Position = tempVec;

            if (Game.CameraManager.CurrentCamera.CameraType == CameraType.FirstPerson)
            {
                if (Player != null && freezeMovement == false)
                {
                    Vector3 back = Player.Position;
                    // On a hit the move is undone at 1.1 times its length, so the player ends
                    // slightly behind its start. Example: speed 0.1 over 16 ms gives a 1.6 step
                    // and a 1.76 pushback, so the player ends 0.16 back.
                    float tCollisionBuffer = 1.1f;

                    if (CurrentKeyboardState.IsKeyDown(Input.Forward))
                    {
                        Player.Position += Vector3.Transform(Vector3.Forward * (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.MoveSpeed, Player.RotationMatrix_Y);

                        CollisionData cData = DoCollisionDataTest(Player, Player.Position, gameTime);
                        if (cData.Collision)
                        {
                            Player.Position -= Vector3.Transform(Vector3.Forward * (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.MoveSpeed * tCollisionBuffer, Player.RotationMatrix_Y);
                        }
                    }

                    if (CurrentKeyboardState.IsKeyDown(Input.Backward))
                    {
                        Player.Position -= Vector3.Transform(Vector3.Forward * (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.MoveSpeed, Player.RotationMatrix_Y);

                        CollisionData cData = DoCollisionDataTest(Player, Player.Position, gameTime);
                        if (cData.Collision)
                        {
                            Player.Position += Vector3.Transform(Vector3.Forward * (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.MoveSpeed * tCollisionBuffer, Player.RotationMatrix_Y);
                        }
                    }
                    if (CurrentKeyboardState.IsKeyDown(Input.StrafeLeft))
                    {
                        Player.Position += Vector3.Transform(Vector3.Left * (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.MoveSpeed, Player.RotationMatrix_Y);

                        CollisionData cData = DoCollisionDataTest(Player, Player.Position, gameTime);
                        if (cData.Collision)
                        {
                            // Undoing a left step with Right is the same as subtracting Left.
                            Player.Position += Vector3.Transform(Vector3.Right * (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.MoveSpeed * tCollisionBuffer, Player.RotationMatrix_Y);
                        }
                    }
                    if (CurrentKeyboardState.IsKeyDown(Input.StrafeRight))
                    {
                        Player.Position += Vector3.Transform(Vector3.Right * (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.MoveSpeed, Player.RotationMatrix_Y);

                        CollisionData cData = DoCollisionDataTest(Player, Player.Position, gameTime);
                        if (cData.Collision)
                        {
                            Player.Position -= Vector3.Transform(Vector3.Right * (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.MoveSpeed * tCollisionBuffer, Player.RotationMatrix_Y);
                        }
                    }
                }
            }
            // Keyboard look is in degrees per millisecond times LookSpeed. Only gamepad look below
            // also turns the player model.
            if (Player != null && FreezeCamera == false)
            {
                if (Game.CameraManager.CurrentCamera.CameraType == CameraType.FirstPerson)
                {
                    if (CurrentKeyboardState.IsKeyDown(Input.Up))
                    {
                        Game.CameraManager.CurrentCamera.Pitch += (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.LookSpeed;
                    }
                    if (CurrentKeyboardState.IsKeyDown(Input.Down))
                    {
                        Game.CameraManager.CurrentCamera.Pitch -= (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.LookSpeed;
                    }
                    if (CurrentKeyboardState.IsKeyDown(Input.TurnLeft))
                    {
                        Game.CameraManager.CurrentCamera.Yaw += (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.LookSpeed;
                    }
                    if (CurrentKeyboardState.IsKeyDown(Input.TurnRight))
                    {
                        Game.CameraManager.CurrentCamera.Yaw -= (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.LookSpeed;
                    }
                }
            }
            if (Player != null)
            {
                if (CurrentPadState.IsConnected)
                {
                    // Start prints a position and angle dump on the press edge.
                    if (CurrentPadState.Buttons.Start == ButtonState.Pressed && ArchivePadState.Buttons.Start == ButtonState.Released)
                    {
                        Console.WriteLine("Player Position: " + Player.Position);
                        Console.WriteLine("Player Rotation: " + Player.Rotation);
                        Console.WriteLine("Camera Position: " + Game.CameraManager.CurrentCamera.Position);
                        Console.WriteLine("Camera Yaw: " + Game.CameraManager.CurrentCamera.Yaw);
                        Console.WriteLine("Camera Pitch: " + Game.CameraManager.CurrentCamera.Pitch);
                    }
                }
                // Stick deflection scales speed. Forward and sideways moves are tested and undone
                // separately, so a blocked axis does not cancel the other one.
                if (CurrentPadState.IsConnected && freezeMovement == false)
                {
                    Vector3 back = Player.Position;
                    float tCollisionBuffer = 1.1f;
                    Player.Position += Vector3.Transform(Vector3.Forward * (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.MoveSpeed * CurrentPadState.ThumbSticks.Left.Y, Player.RotationMatrix_Y);

                    CollisionData cData = DoCollisionDataTest(Player, Player.Position, gameTime);
                    if (cData.Collision)
                    {
                        Player.Position -= Vector3.Transform(Vector3.Forward * (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.MoveSpeed * CurrentPadState.ThumbSticks.Left.Y * tCollisionBuffer, Player.RotationMatrix_Y);
                    }

                    Player.Position += Vector3.Transform(Vector3.Right * (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.MoveSpeed * CurrentPadState.ThumbSticks.Left.X, Player.RotationMatrix_Y);

                    cData = DoCollisionDataTest(Player, Player.Position, gameTime);
                    if (cData.Collision)
                    {
                        Player.Position -= Vector3.Transform(Vector3.Right * (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.MoveSpeed * CurrentPadState.ThumbSticks.Left.X * tCollisionBuffer, Player.RotationMatrix_Y);
                    }
                }
                if (CurrentPadState.IsConnected && FreezeCamera == false)
                {
                    if (Game.CameraManager.CurrentCamera.CameraType == CameraType.FirstPerson)
                    {
                        float newPsi = CurrentPadState.ThumbSticks.Right.X;
                        float newTheta = CurrentPadState.ThumbSticks.Right.Y;
                        // Look is applied when anything on the pad changed or the right stick is
                        // off centre.
                        if (CurrentPadState != ArchivePadState || CurrentPadState.ThumbSticks.Right.X != 0 || CurrentPadState.ThumbSticks.Right.Y != 0)
                        {
                            Game.CameraManager.CurrentCamera.Pitch += newTheta * (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.LookSpeed;
                            // Same pitch range as mouse look in the first-person camera, [-30,
                            // 90].
                            if (Game.CameraManager.CurrentCamera.Pitch > 90f)
                            {
                                Game.CameraManager.CurrentCamera.Pitch = 90f;
                            }
                            if (Game.CameraManager.CurrentCamera.Pitch < -30f)
                            {
                                Game.CameraManager.CurrentCamera.Pitch = -30f;
                            }
                            Game.CameraManager.CurrentCamera.Yaw -= newPsi * (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.LookSpeed;
                            // Keeps the player's yaw at camera yaw minus 180, the same relation
                            // the first-person camera uses.
                            Player.Rotation = new Vector3(Player.Rotation.X, Game.CameraManager.CurrentCamera.Yaw - 180f, Player.Rotation.Z);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first hit whose sub-mesh name contains neither "Floor" nor "Ground" nor a
        /// scenario-specific ignored name. Models sharing the test model's Name are skipped.
        /// </summary>
        public CollisionData DoCollisionDataTest(DefaultModel TestModel, Vector3 position, GameTime gameTime)
        {
            CollisionData cData = new CollisionData();
            cData.Collision = false;
            foreach (DefaultModel model in Game.EnviroManager.CurrentEnvironment.EnviroModels)
            {
                if (model.Name != TestModel.Name)
                {
                    if (Collision.OOBoxOOBoxCollision(Game, TestModel, model) == true)
                    {
                    }
                    cData = Collision.OOBoxOOBoxCollisionData(Game, TestModel, model, gameTime);
                    if (cData != null)
                    {
                        if (cData.Collision == true)
                        {
                            if (cData.SubA.Contains("Floor") || cData.SubA.Contains("Ground")) { continue; }

                            List<string> tempNames = new List<string>();
                            // Extra ignored sub-mesh names exist for scenario ids 3 and 1. Other
                            // ids ignore only floor and ground.
                            if (Game.settings.ScenarioID == 3)
                            {
                                tempNames.Add("Mesh011");
                                tempNames.Add("PlayerDummy");
                                tempNames.Add("Mesh018");
                            }
                            if (Game.settings.ScenarioID == 1)
                            {
                                tempNames.Add("Plane005");
                                tempNames.Add("Object060");
                                tempNames.Add("PlayerDummy");
                            }

                            bool bNameContains = false;
                            foreach (string name in tempNames)
                            {
                                // The match is a substring test, so any sub-mesh name that
                                // contains a listed name is ignored too.
                                if (cData.SubA.Contains(name))
                                {
                                    bNameContains = true;
                                }
                            }

                            if (bNameContains) { continue; }

                            System.Diagnostics.Debug.WriteLine(cData.SubA);
                            return cData;
                        }
                    }
                }
            }
            cData = new CollisionData();
            cData.Collision = false;
            return cData;
        }

        /// <summary>
        /// Ignores only "Floor", not "Ground". The model that was hit is tinted yellow.
        /// </summary>
        public bool DoCollisionTest(DefaultModel TestModel, Vector3 position, GameTime gameTime)
        {
            bool bCollision = false;

            foreach (DefaultModel model in Game.EnviroManager.CurrentEnvironment.EnviroModels)
            {
                if (model.Name != TestModel.Name)
                {
                    if (Collision.OOBoxOOBoxCollision(Game, TestModel, model) == true)
                    {
                    }
                    CollisionData cData = Collision.OOBoxOOBoxCollisionData(Game, TestModel, model, gameTime);
                    if (cData != null)
                    {
                        if (cData.Collision == true)
                        {
                            System.Diagnostics.Debug.WriteLine("Collision between: " + cData.SubB + " and " + cData.SubA);

                            if (cData.SubA.Contains("Floor")) { continue; }

                            Console.WriteLine(TestModel.Name + " Intersection with: " + model.Name);
                            model.boxCollisionColor = Color.Yellow;
                            return bCollision = true;
                        }
                    }
                }
            }
            return bCollision;
        }

        /// <summary>
        /// Lists the sub-mesh name of every triangle under the mouse ray, once per triangle hit, so
        /// names repeat. Results follow model order, not distance. Player must be non-null.
        /// </summary>
        public List<String> DoModelUnderRayCheck()
        {
            List<String> SelectionList = new List<string>();

            float? maxDistance = float.MaxValue;
            Ray ray = Game.CameraManager.CurrentCamera.CalculateCursorRay();


            foreach (DefaultModel model in Game.EnviroManager.CurrentEnvironment.EnviroModels)
            {
                if (model.Name != Player.Name)
                {
                    if (model.GetOOBBoxBounds() != null)
                        foreach (KeyValuePair<String, OrientedBox> geo in model.GetOOBBoxBounds())
                        {
                            // The oriented box is a cheap filter. Triangles are tested only when
                            // the ray meets the box.
                            float? intersects = geo.Value.Intersects(ref ray);

                            if (intersects != null)
                            {
                                // Named vertices are read as a flat list of triangles, three per
                                // step, so the length must be a multiple of 3.
                                for (int im = 0; im < model.GetNamedVertices()[geo.Key].Length; im += 3)
                                {
                                    Vector3 vertex1 = Vector3.Transform(model.GetNamedVertices()[geo.Key][im], model.World);
                                    Vector3 vertex2 = Vector3.Transform(model.GetNamedVertices()[geo.Key][im + 1], model.World);
                                    Vector3 vertex3 = Vector3.Transform(model.GetNamedVertices()[geo.Key][im + 2], model.World);

                                    float? currentintersection;
                                    // Check for a intersection between the ray and the tri.
                                    RayIntersectsTriangle(ref ray,
                                        ref vertex1,
                                        ref vertex2,
                                        ref vertex3,
                                        out currentintersection);

                                    if (currentintersection != null)
                                    {
                                        if (currentintersection < maxDistance)
                                        {
                                            SelectionList.Add(geo.Key);
                                        }
                                    }
                                }
                            }
                        }
                }
            }
            return SelectionList;
        }

        /// <summary>
        /// Returns true when nothing but floor overlaps the player at its current position, and
        /// false on the first other overlap.
        /// </summary>
        public bool DoForwardCollisionTest(GameTime gameTime)
        {
            bool bCollision = true;
            Vector3 back = Player.Position;
            back += Vector3.Transform(Vector3.Forward * (float)gameTime.ElapsedGameTime.TotalMilliseconds * Input.MoveSpeed, Player.RotationMatrix_Y);

            float? maxDistance = float.MaxValue;

            foreach (DefaultModel model in Game.EnviroManager.CurrentEnvironment.EnviroModels)
            {
                if (model.Name != Player.Name)
                {
                    if (Collision.OOBoxOOBoxCollision(Game, Player, model) == true)
                    {
                    }
                    CollisionData cData = Collision.OOBoxOOBoxCollisionData(Game, Player, model, gameTime);
                    if (cData != null)
                    {
                        if (cData.Collision == true)
                        {
                            System.Diagnostics.Debug.WriteLine("Collision between: " + cData.SubB + " and " + cData.SubA);

                            if (cData.SubA.Contains("Floor")) { continue; }

                            return bCollision = false;
                        }
                    }
                }
            }
            return bCollision;
        }

        /// <summary>
        /// Returns the nearest hit as a ray distance, or null. Model.Tag must be a dictionary
        /// holding "MasterSphere" and "Vertices", a flat triangle list in model space. The out
        /// vertices of the nearest triangle are in world space.
        /// </summary>
        private static float? RayIntersectsModel(
            Ray ray,
            Model model,
            Matrix modelTransform,
            out bool insideBoundingSphere,
            out Vector3 vertex1,
            out Vector3 vertex2,
            out Vector3 vertex3)
        {
            // Initialise the output value
            vertex3 = vertex2 = vertex1 = Vector3.Zero;

            // The ray must be transformed into model's local space.
            Matrix inverseTransform = Matrix.Invert(modelTransform);
            ray.Position = Vector3.Transform(ray.Position, inverseTransform);
            // Direction uses TransformNormal so translation does not affect it, and it is not
            // renormalised. The distance found in model space is therefore the same ray parameter
            // as in world space.
            ray.Direction = Vector3.TransformNormal(ray.Direction, inverseTransform);


            // Obtain the custom model data that we stored in the .FBX tags.
            System.Collections.Generic.Dictionary<string, object> tags = (System.Collections.Generic.Dictionary<string, object>)model.Tag;

            if (tags == null)
            {
                throw new InvalidOperationException("Model.Tag is not set correctly."
                + " Make sure your model was built using the custom TrianglePickingProcessor.");
            }

            // Start off by testing if the ray hits the model's
            // master bounding sphere. If it does not, we know there
            // can't be an intersection, so we won't have to bother
            // testing against all the individual model triangles.
            BoundingSphere masterBoundingSphere = (BoundingSphere)tags["MasterSphere"];

            if (ray.Intersects(masterBoundingSphere) == null)
            {
                insideBoundingSphere = false;
                return null;
            }
            else
            {
                insideBoundingSphere = true;
                System.Diagnostics.Debug.WriteLine("Inside sphere");
            }

            // Keep track of the closest triangle we found so far,
            // so we can always return the closest one.
            float? closestIntersection = null;

            // Read the triangle indices and vertex positions from the custom model data.
            Vector3[] vertices = (Vector3[])tags["Vertices"];

            // Test for a ray-triangle intersection.
            for (int i = 0; i < vertices.Length; i += 3)
            {
                float? intersection = new float?();
                RayIntersectsTriangle(ref ray,
                    ref vertices[i],
                    ref vertices[i + 1],
                    ref vertices[i + 2],
                    out intersection);

                if (intersection != null && (closestIntersection == null ||
                    intersection < closestIntersection))
                {
                    // Keep track of the closest intersection so far.
                    closestIntersection = intersection;

                    // Transform intersected vertices by the model's world transform.
                    System.Diagnostics.Debug.WriteLine("Vertices used");

                    // Vertices are tested in model space but handed out in world space.
                    Vector3.Transform(ref vertices[i],
                        ref modelTransform, out vertex1);

                    Vector3.Transform(ref vertices[i + 1],
                        ref modelTransform, out vertex2);

                    Vector3.Transform(ref vertices[i + 2],
                        ref modelTransform, out vertex3);
                }
            }

            return closestIntersection;
        }

        /// <summary>
        /// Gives the ray parameter of the hit, or null when the ray is parallel, misses the
        /// triangle, or hits behind its origin. The determinant's sign is ignored, so triangles hit
        /// from either side count.
        /// </summary>
        private static void RayIntersectsTriangle(ref Ray ray,
                                       ref Vector3 vertex1,
                                       ref Vector3 vertex2,
                                       ref Vector3 vertex3,
                                       out float? result)
        {
            // Compute vectors along two edges of the triangle.
            Vector3 edge1, edge2;

            Vector3.Subtract(ref vertex2, ref vertex1, out edge1);
            Vector3.Subtract(ref vertex3, ref vertex1, out edge2);

            // Compute the determinant.
            Vector3 directionCrossEdge2;
            Vector3.Cross(ref ray.Direction, ref edge2, out directionCrossEdge2);

            float determinant;
            Vector3.Dot(ref edge1, ref directionCrossEdge2, out determinant);

            // If the ray is parallel to the triangle plane, there is no collision.
            if (determinant > -float.Epsilon && determinant < float.Epsilon)
            {
                // float.Epsilon is the smallest positive float, so only a determinant that is
                // practically zero counts as parallel.
                result = null;
            }
            else
            {
                float inverseDeterminant = 1.0f / determinant;

                // Calculate the U parameter of the intersection point.
                Vector3 distanceVector;
                Vector3.Subtract(ref ray.Position, ref vertex1, out distanceVector);

                float triangleU;
                Vector3.Dot(ref distanceVector, ref directionCrossEdge2, out triangleU);
                triangleU *= inverseDeterminant;

                // Make sure it is inside the triangle.
                if (triangleU < 0 || triangleU > 1)
                {
                    result = null;
                }
                else
                {
                    // Calculate the V parameter of the intersection point.
                    Vector3 distanceCrossEdge1;
                    Vector3.Cross(ref distanceVector, ref edge1, out distanceCrossEdge1);

                    float triangleV;
                    Vector3.Dot(ref ray.Direction, ref distanceCrossEdge1, out triangleV);
                    triangleV *= inverseDeterminant;

                    // Make sure it is inside the triangle.
                    if (triangleV < 0 || triangleU + triangleV > 1)
                    {
                        result = null;
                    }
                    else
                    {
                        // Compute the distance along the ray to the triangle.
                        float rayDistance;
                        Vector3.Dot(ref edge2, ref distanceCrossEdge1, out rayDistance);
                        rayDistance *= inverseDeterminant;

                        // Is the triangle behind the ray origin?
                        if (rayDistance < 0)
                        {
                            result = null;
                        }
                        else
                        {
                            result = rayDistance;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applied at once through UpdateModel, with an empty GameTime so no frame time passes.
        /// </summary>
        public void OverridePlayerRotation(Vector3 rotation)
        {
            if (Player == null) { return; }
            Player.Rotation = rotation;
            Player.UpdateModel(new GameTime(), Game);
        }

        public void OverridePlayerPosition(Vector3 position)
        {
            if (Player == null) { return; }
            Player.Position = position;
            Player.UpdateModel(new GameTime(), Game);
        }

        public void OverrideCameraPosition(Vector3 position)
        {
            if (Player == null) { return; }
        }

        public void OverrideCameraRotation(Vector3 rotation)
        {
            if (Player == null) { }
        }

        /// <summary>
        /// Camera angles are set even without a player. The player's yaw then follows at camera yaw
        /// minus 180.
        /// </summary>
        public void OverrideCameraRotation(float pitch, float yaw)
        {
            Game.CameraManager.CurrentCamera.Pitch = pitch;
            Game.CameraManager.CurrentCamera.Yaw = yaw;
            if (Player == null) { return; }
            Player.Rotation = new Vector3(Player.Rotation.X, Game.CameraManager.CurrentCamera.Yaw - 180f, Player.Rotation.Z);
        }

        /// <summary>
        /// The cursor is centred first, so the first-person camera's first mouse offset is near
        /// zero and the view does not jump.
        /// </summary>
        public void StartGame()
        {
            Mouse.SetPosition(Game.graphics.GraphicsDevice.Viewport.Width / 2, Game.graphics.GraphicsDevice.Viewport.Height / 2);

            System.Console.WriteLine("Starting Game");
            OverridePlayerPosition(Game.ScenarioManager.ScenarioData.StartPosition);
            OverrideCameraRotation(Game.ScenarioManager.ScenarioData.StartPitch, Game.ScenarioManager.ScenarioData.StartYaw);
            System.Console.WriteLine("Starting Vectors Set");
        }

        /// <summary>
        /// Puts the player back at the scenario's start position and angles, the same as StartGame.
        /// </summary>
        public void ResumeGame()
        {
            Mouse.SetPosition(Game.graphics.GraphicsDevice.Viewport.Width / 2, Game.graphics.GraphicsDevice.Viewport.Height / 2);

            System.Console.WriteLine("Resuming Game");
            OverridePlayerPosition(Game.ScenarioManager.ScenarioData.StartPosition);
            OverrideCameraRotation(Game.ScenarioManager.ScenarioData.StartPitch, Game.ScenarioManager.ScenarioData.StartYaw);
            System.Console.WriteLine("Starting Vectors Set");
        }
    }
}
