/*
 * Builds a small dialog that attaches a "go to screen" or "go to hub" logic string to the hub
 * items of one conversation hub, and holds the serializable screen, item and camera data types
 * plus the code that draws screen items. The form is built with the game, the conversation builder
 * window, a conversation name, a hub name and a wheel location; on load it fills the screen,
 * conversation and hub lists from the game's data for the current scenario language. A "+" click
 * finds every hub item at that wheel location, appends the chosen logic string, saves the
 * conversation data to XML, then closes and reloads the builder window with the same conversation
 * and hub selected. DummyScreen.Draw sends each ScreenItem to a per-type drawer, and all text and
 * image drawing resolves the item's on-screen position through DeterminePositionOfItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;

namespace XNA_Engine_5_0_0
{
    public partial class SubLogicCreate : Form
    {
        /// <summary>
        /// Kept from the constructor; used to reach the screen and conversation managers, the
        /// scenario language and location, and to reload hub data after a save.
        /// </summary>
        Game1 Game;
        /// <summary>
        /// The builder window that opened this dialog; after a logic string is added it is reloaded
        /// and its conversation and hub selections are set back to CurrentConvo and CurrentHub.
        /// </summary>
        ConvoBuilder ConvoBuilder;
        // State of the logic
        bool PopulatingDefaults = false;
        // Convo/Hub State
        string CurrentConvo;
        /// <summary>
        /// CurrentConvo and CurrentHub name the hub whose items get the new logic; they are matched
        /// by name in every language entry, not only the current scenario language.
        /// </summary>
        string CurrentHub;
        /// <summary>
        /// Only hub items whose WheelLocation equals this value receive the new logic string; if
        /// none match, nothing is changed or saved.
        /// </summary>
        public WheelLocation WheelLocation;

        /// <summary>
        /// Fields are set before InitializeComponent, and the Load event that reads them runs later
        /// when the form is shown, so the Populate methods always see the values passed here.
        /// </summary>
        public SubLogicCreate(Game1 g, ConvoBuilder b, string convo, string hub, WheelLocation wl)
        {
            Game = g;
            ConvoBuilder = b;

            CurrentConvo = convo;
            CurrentHub = hub;
            WheelLocation = wl;

            InitializeComponent();
        }

        /// <summary>
        /// PopulatingDefaults is raised around the fills so that
        /// ConvoSelectBox_SelectedValueChanged returns at once while the conversation list is being
        /// filled and selected. PopulateConvos must run before PopulateHuds, because the hub list
        /// is built from whichever conversation ends up selected.
        /// </summary>
        private void SubLogicCreate_Load(object sender, EventArgs e)
        {
            PopulatingDefaults = true;

            PopulateScreens();
            PopulateConvos();
            PopulateHuds();

            PopulatingDefaults = false;
        }

        /// <summary>
        /// Lists the names of the screens stored under the current scenario language only; other
        /// language entries are skipped.
        /// </summary>
        private void PopulateScreens()
        {
            ScreenSelectBox.Items.Clear();

            foreach (KeyValuePair<string, ScreenData> Entry in Game.ScreenManager.ScreenDataDictionary)
            {
                if (Entry.Key == Game.ScenarioLanguage)
                {
                    foreach (var Screen in Entry.Value.ScreenList)
                    {
                        ScreenSelectBox.Items.Add(Screen.Name);
                    }
                }
            }

            // Selects the first screen so that AddScreenCondition_Click has a selection whenever
            // at least one screen exists.
            if (ScreenSelectBox.Items.Count != 0) ScreenSelectBox.SelectedItem = ScreenSelectBox.Items[0];
        }

        /// <summary>
        /// Lists conversation names for the current scenario language, then tries to select the
        /// conversation this dialog was opened for.
        /// </summary>
        private void PopulateConvos()
        {
            ConvoSelectBox.Items.Clear();

            foreach (KeyValuePair<string, ConversationData> Entry in Game.ConvoManager.ConvoDataDictionary)
            {
                if (Entry.Key == Game.ScenarioLanguage)
                {
                    foreach (var Convo in Entry.Value.Conversations)
                    {
                        ConvoSelectBox.Items.Add(Convo.ConvoName);
                    }
                }
            }

            // The first entry is selected first, so a selection exists before CurrentConvo is
            // tried below.
            if (ConvoSelectBox.Items.Count != 0) ConvoSelectBox.SelectedItem = ConvoSelectBox.Items[0];

            // An exception from selecting CurrentConvo is only written to debug output, and the
            // selection made above stays in place.
            try
            {
                ConvoSelectBox.SelectedItem = CurrentConvo;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Cannot update to screen: " + CurrentConvo);
                System.Diagnostics.Debug.WriteLine(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Fills the hub list with the hubs of the conversation currently selected in
        /// ConvoSelectBox, matched by name within the current scenario language, and selects the
        /// first hub. It does the same work as ConvoSelectBox_SelectedValueChanged but without the
        /// PopulatingDefaults guard, which is why Load calls it directly.
        /// </summary>
        private void PopulateHuds()
        {
            HubSelectBox.Items.Clear();

            foreach (KeyValuePair<string, ConversationData> Entry in Game.ConvoManager.ConvoDataDictionary)
            {
                if (Entry.Key == Game.ScenarioLanguage)
                {
                    foreach (var Convo in Entry.Value.Conversations)
                    {
                        if (Convo.ConvoName == ConvoSelectBox.SelectedItem.ToString())
                        {
                            // Cycle through the Huds
                            foreach (var Hud in Convo.ConversationHubs)
                            {
                                HubSelectBox.Items.Add(Hud.HubName);
                            }
                        }
                    }
                }
            }

            if (HubSelectBox.Items.Count != 0) HubSelectBox.SelectedItem = HubSelectBox.Items[0];
        }

        /// <summary>
        /// Walks every language entry, so a conversation and hub with matching names in several
        /// languages all receive the same screen name, although that name was listed from the
        /// current language only.
        /// </summary>
        private void AddScreenCondition_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, ConversationData> Entry in Game.ConvoManager.ConvoDataDictionary)
            {
                foreach (var Convo in Entry.Value.Conversations)
                {
                    if (Convo.ConvoName == CurrentConvo)
                    {
                        foreach (var Hub in Convo.ConversationHubs)
                        {
                            if (Hub.HubName == CurrentHub)
                            {
                                // Items at other wheel locations in the same hub are left
                                // untouched.
                                foreach (var item in Hub.HubItems.Where(x => x.WheelLocation == WheelLocation))
                                {
                                     // An existing non-empty list is kept and appended to; a null
                                     // or empty one is replaced by a fresh list, so Add below
                                     // never runs on null.
                                     if (item.Logic == null || item.Logic.Count() == 0)
                                     {
                                         item.Logic = new List<string>();
                                     }
                                     // The stored logic is a comma-separated pair of command and
                                     // target, for example a screen named Intro gives
                                     // "GoToScreen,Intro".
                                     string logicString = "GoToScreen," + ScreenSelectBox.SelectedItem.ToString();
                                     if (logicString != null && logicString != "" && logicString != "None")
                                     {
                                         item.Logic.Add(logicString);
                                     }
                                     // The save path joins the language key and the scenario
                                     // location, for example a key "en" and a location "S1" give
                                     // "Xml\en\S1\CovoData.xml". The whole ConversationData of
                                     // that language is written, once for every matching item.
                                     string key = Entry.Key;
                                     string filePath = "Xml\\" + key + "\\" + Game.ScenarioLocation + "\\CovoData.xml";
                                     DataManager.SavePathStorage<ConversationData>(Entry.Value, filePath);
                                     // Reloads hub data after each save so the game reflects the
                                     // new logic at once.
                                     Game.ConvoManager.DoDefaultLoadOfHub();
                                }
                            }
                        }
                    }
                }
            }

            // After closing, the hub data is reloaded and the builder window is refreshed; its
            // selections are set back after ConvoBuilder_Load so the user returns to the hub just
            // edited.
            Close();
            Game.ConvoManager.DoDefaultLoadOfHub();
            ConvoBuilder.ConvoBuilder_Load(new Object(), new EventArgs());
            ConvoBuilder.ConvoSelectBox.SelectedItem = CurrentConvo;
            ConvoBuilder.HubSelectBox.SelectedItem = CurrentHub;
        }

        /// <summary>
        /// Only shows a message box; conversation targets are never written.
        /// </summary>
        private void AddConvoCondition_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Not Implimented for this release!");
        }

        /// <summary>
        /// Same flow as AddScreenCondition_Click, except the stored string is "GoToHub," followed
        /// by the hub chosen in HubSelectBox, for example "GoToHub,Start".
        /// </summary>
        private void AddHubCondition_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, ConversationData> Entry in Game.ConvoManager.ConvoDataDictionary)
            {
                foreach (var Convo in Entry.Value.Conversations)
                {
                    if (Convo.ConvoName == CurrentConvo)
                    {
                        foreach (var Hub in Convo.ConversationHubs)
                        {
                            if (Hub.HubName == CurrentHub)
                            {
                                foreach (var item in Hub.HubItems.Where(x => x.WheelLocation == WheelLocation))
                                {
                                    // Replaces a null or empty list with a new one so the append
                                    // below has a list to add to; existing entries are kept.
                                    if (item.Logic == null || item.Logic.Count() == 0)
                                    {
                                        item.Logic = new List<string>();
                                    }
                                    string logicString = "GoToHub," + HubSelectBox.SelectedItem.ToString();
                                    if (logicString != null && logicString != "" && logicString != "None")
                                    {
                                        item.Logic.Add(logicString);
                                    }
                                    // Saves the whole ConversationData for this language key under
                                    // the current scenario location, then reloads hub data.
                                    string key = Entry.Key;
                                    string filePath = "Xml\\" + key + "\\" + Game.ScenarioLocation + "\\CovoData.xml";
                                    DataManager.SavePathStorage<ConversationData>(Entry.Value, filePath);
                                    Game.ConvoManager.DoDefaultLoadOfHub();
                                }
                            }
                        }
                    }
                }
            }

            // Refreshes the builder and reselects the edited conversation and hub so the new logic
            // shows there.
            Close();
            Game.ConvoManager.DoDefaultLoadOfHub();
            ConvoBuilder.ConvoBuilder_Load(new Object(), new EventArgs());
            ConvoBuilder.ConvoSelectBox.SelectedItem = CurrentConvo;
            ConvoBuilder.HubSelectBox.SelectedItem = CurrentHub;
        }

        /// <summary>
        /// Has no body; it performs no action.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {

        }

        private void DeleteLogic_Click(object sender, EventArgs e)
        {

        }

        private void OkButton_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the hub list whenever the user picks another conversation, so a hub target
        /// always belongs to the selected conversation.
        /// </summary>
        private void ConvoSelectBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // During Load the lists are filled by the Populate methods, so this handler skips its
            // work to avoid rebuilding the hub list while the conversation list is still being set
            // up.
            if (PopulatingDefaults == true)
            {
                return;
            }

            HubSelectBox.Items.Clear();

            foreach (KeyValuePair<string, ConversationData> Entry in Game.ConvoManager.ConvoDataDictionary)
            {
                if (Entry.Key == Game.ScenarioLanguage)
                {
                    foreach (var Convo in Entry.Value.Conversations)
                    {
                        if (Convo.ConvoName == ConvoSelectBox.SelectedItem.ToString())
                        {
                            // Cycle through the Huds
                            foreach (var Hub in Convo.ConversationHubs)
                            {
                                HubSelectBox.Items.Add(Hub.HubName);
                            }
                        }
                    }
                }
            }

            // Selects the first hub of the newly chosen conversation; if it has no hubs the list
            // stays empty with nothing selected.
            if (HubSelectBox.Items.Count != 0) HubSelectBox.SelectedItem = HubSelectBox.Items[0];
        }
    }

    #region ScreenData
    /// <summary>
    /// Per-language screen data; PopulateScreens reads the names from ScreenList.
    /// </summary>
    [Serializable]
    public class ScreenData
    {
        /// <summary>
        /// EntryScreenID and PauseScreenID start at 0 for a new instance.
        /// </summary>
        public int EntryScreenID = 0;
        public int PauseScreenID = 0;

        public DummyScreen EntryScreen;
        public DummyScreen PauseScreen;
        public DummyScreen GameScreen;

        /// <summary>
        /// ScreenList has no initializer, so it is null until it is assigned or filled in by
        /// deserialization.
        /// </summary>
        public List<DummyScreen> ScreenList;

        public ScreenData()
        {
        }
    }
    #endregion

    #region DummyScreen
    /// <summary>
    /// One screen: its UI items, tab order, hub-and-spoke layout and action wheel, plus camera and
    /// environment ids.
    /// </summary>
    [Serializable]
    public class DummyScreen
    {
        public string Name;
        public int ScreenID;
        public Color BackgroundColor;


        public int EnvironmentID;

        public int DefaultCameraID;
        public string DefaultCameraName;

        public bool DialogEnabled = false;

        /// <summary>
        /// Items are drawn in list order by Draw; TabOrder is a separate list, so an item may
        /// appear in both.
        /// </summary>
        public List<ScreenItem> ItemData = new List<ScreenItem>();
        public List<ScreenItem> TabOrder = new List<ScreenItem>(); // Each screen will keep their own tab order

        /// <summary>
        /// HubAndSpoke and ActionWheel are created here, so a newly built screen never has them
        /// null.
        /// </summary>
        public HubAndSpoke HubAndSpoke = new HubAndSpoke();
        public ActionWheel ActionWheel = new ActionWheel();

        public DummyScreen()
        {
        }

        /// <summary>
        /// Sets only the name and id; every other field keeps its initializer value.
        /// </summary>
        public DummyScreen(string name, int id)
        {
            Name = name;
            ScreenID = id;
        }

        #region Drawing
        /// <summary>
        /// Dispatches each item by its type to a drawer; an item whose type is not Button, Image,
        /// Text or Input is skipped.
        /// </summary>
        public void Draw(GameTime gameTime, Microsoft.Xna.Framework.Graphics.SpriteBatch batch, Game1 game)
        {
            foreach (var item in ItemData)
            {
                switch (item.type)
                {
                    case ElementType.Button:
                        DrawButton(batch, item, game);
                        break;
                    case ElementType.Image:
                        DrawImage(batch, item, game);
                        break;
                    case ElementType.Text:
                        DrawText(batch, item, game);
                        break;
                    case ElementType.Input:
                        DrawInput(batch, item, game);
                        break;
                }
            }
        }

        /// <summary>
        /// A button is drawn in layers: its image when ShowImage is set, then its hit box outline
        /// when DebugHitBox is set, then its text when the text is not null or empty.
        /// </summary>
        public void DrawButton(Microsoft.Xna.Framework.Graphics.SpriteBatch batch, ScreenItem item, Game1 game)
        {
            // Make sure that we can even render this.
            if (item.IsVisible == false)
            {
                // Do not render it.
                return;
            }

            if (item.ShowImage == true)
            {
                DrawImage(batch, item, game);
            }

            if (item.DebugHitBox == true)
            {
                DrawHitBox(batch, item, game);
            }

            if(item.text != null && item.text != "")
            {
                DrawText(batch, item, game);
            }
        }

        /// <summary>
        /// Draws the debug texture tinted gray at the item's raw Position, not through
        /// DeterminePositionOfItem, so for Relative items the box is placed by the stored
        /// percentages read as pixels. The source rectangle is sized by HitBox, for example (100,
        /// 20) gives a 100 by 20 region from the texture's top-left corner.
        /// </summary>
        public void DrawHitBox(Microsoft.Xna.Framework.Graphics.SpriteBatch batch, ScreenItem item, Game1 game)
        {
            Rectangle destinationRec = new Rectangle(0, 0, (int)item.HitBox.X, (int)item.HitBox.Y);

            batch.Draw(game.ScreenManager.DebugTexture,
                item.Position,
                destinationRec,
                Color.Gray,
                item.rotation,
                item.Origin,
                item.Scale,
                item.spriteEffect,
                item.layerDepth);
        }

        /// <summary>
        /// Looks the texture up by the item's texture name in the screen manager's image dictionary
        /// and draws the whole texture at the resolved position with the item's colour, rotation,
        /// origin, scale, effect and depth.
        /// </summary>
        private void RenderImage(Microsoft.Xna.Framework.Graphics.SpriteBatch batch, ScreenItem item, Game1 game)
        {
            // Make sure that we can even render this.
            if(item.IsVisible == false)
            {
                // Do not render it.
                return;
            }

            Microsoft.Xna.Framework.Graphics.Texture2D texture = game.ScreenManager.imageDictionary[item.texture];

            Microsoft.Xna.Framework.Vector2 m_Position = DeterminePositionOfItem(game, item);

            batch.Draw(texture,
                m_Position,
                new Rectangle(0, 0, texture.Width, texture.Height),
                item.color,
                item.rotation,
                item.Origin,
                item.Scale,
                item.spriteEffect,
                item.layerDepth);
        }

        /// <summary>
        /// Draws the image and then the text over it when the item is visible and the text is not
        /// empty; a null text passes this check and is handled by the catch in RenderText.
        /// </summary>
        public void DrawImage(Microsoft.Xna.Framework.Graphics.SpriteBatch batch, ScreenItem item, Game1 game)     
        {
            RenderImage(batch, item, game);
            if (item.IsVisible && item.text != "")
            {
                RenderText(batch, item, game);
            }
        }

        /// <summary>
        /// Picks a font from the item's Font string, resolves the position, applies the pixel
        /// offsets and draws the text.
        /// </summary>
        private void RenderText(Microsoft.Xna.Framework.Graphics.SpriteBatch batch, ScreenItem item, Game1 game)
        {
            try
            {
                Microsoft.Xna.Framework.Graphics.SpriteFont font;

                // Each known font name maps to one of the screen manager's five fonts; any other
                // name, including null, falls back to Font1.
                switch (item.Font)
                {
                    case "Calibri 18pt":
                        {
                            font = game.ScreenManager.Font1;
                        }
                        break;
                    case "Calibri 26pt":
                        {
                            font = game.ScreenManager.Font2;
                        }
                        break;

                    case "Calibri Big":
                        {
                            font = game.ScreenManager.Font3;
                        }
                        break;
                    case "Courier New 14pt":
                        {
                            font = game.ScreenManager.Font4;
                        }
                        break;


                    case "Courier New 28pt":
                        {
                            font = game.ScreenManager.Font5;
                        }
                        break;
                    default:
                        {
                            font = game.ScreenManager.Font1;
                        }
                        break;
                }

                // finalized position
                Microsoft.Xna.Framework.Vector2 Position = DeterminePositionOfItem(game, item);

                // optional: additional positional data
                if (item.offsetX != 0)
                {
                    // offsetX and offsetY are added only here, so they move the text but not the
                    // image or the hit box; for example a resolved X of 200 with offsetX 10 draws
                    // the text at 210.
                    Position.X += item.offsetX;
                }
                if (item.offsetY != 0)
                {
                    Position.Y += item.offsetY;
                }

                batch.DrawString(font,
                    item.text,
                    Position,
                    item.color,
                    item.rotation,
                    item.Origin,
                    item.Scale,
                    item.spriteEffect,
                    item.layerDepth);

            }
            catch (ArgumentNullException E)
            {
                // When the failure came from a null text, the text is replaced with a fixed
                // message, so later frames draw that message instead of failing again; other
                // ArgumentNullException causes are swallowed with nothing drawn.
                if (item.text == null)
                {
                    System.Diagnostics.Debug.WriteLine("ANE-TXT: " + E.Message.ToString());
                    item.text = "Please report an error of ANE-TXT";
                }
            }
        }

        /// <summary>
        /// Returns early for hidden items, then draws the text through RenderText.
        /// </summary>
        public void DrawText(Microsoft.Xna.Framework.Graphics.SpriteBatch batch, ScreenItem item, Game1 game)
        {
            // Make sure that we can even render this.
            if (item.IsVisible == false)
            {
                // Do not render it.
                return;
            }

            RenderText(batch, item, game);
        }

        /// <summary>
        /// Uses the same layering as DrawButton but has no visibility check of its own; the image
        /// and text drawers check IsVisible, while DrawHitBox does not.
        /// </summary>
        public void DrawInput(Microsoft.Xna.Framework.Graphics.SpriteBatch batch, ScreenItem item, Game1 game)
        {
            if (item.ShowImage == true)
            {
                DrawImage(batch, item, game);
            }

            if (item.DebugHitBox == true)
            {
                DrawHitBox(batch, item, game);
            }

            if (item.text != null && item.text != "")
            {
                DrawText(batch, item, game);
            }
        }
        #endregion

        #region Location Solver
        /// <summary>
        /// Turns the stored Position into screen pixels: Relative items read Position as
        /// percentages of the resolution, and all other types place Position against the screen
        /// edges picked by PositionDock. The method also writes a default dock back into an item
        /// whose dock is missing or has fewer than four entries.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2 DeterminePositionOfItem(Game1 game, ScreenItem item)
        {
            // We can assume each item always has a [PositionDock] since we always... always need the [PositionDock].
            
            Microsoft.Xna.Framework.Vector2 CalculatedPosition = new Microsoft.Xna.Framework.Vector2();

            // If we don't have a [PositionDock], set it (here actually this is a safety precaution).
            // PositionDock is used to anchor the item to that side of the screen, we use it to determine [CalculatedPosition].
            // [PositionType] is used to determine if we want to solve for our [CalculatedPosition].
            if (item.PositionDock == null || item.PositionDock.Count() < 4)
            {
                // 1 1 0 0 = Left/Top, Right/Top
                // 0 0 1 1 = Left/Bot, Right/Bot
                // 1 0 1 0 = Left/Top, Left/Bot
                // 0 1 0 1 = Right/Top, Right/Bot
                item.PositionDock = new int[]{1, 1, 0, 0 };
            }

            // True means the position was already solved by the Relative branch and the dock step
            // is skipped.
            bool DockIsValid;

            // Every PositionType other than Relative, including the default Absolute, goes through
            // the default branch and is placed by the dock.
            var placementType = item.PositionType;

            switch (placementType)
            {
                // Handle Absolute Placements
                default:
                    {
                        // Not solved here, the dock check below locks in the item's cords.
                        DockIsValid = false;
                    }
                    break;
                // Shall we solve for our location?
                case PositionType.Relative:
                    {
                        // Solved here, skip the dock check below.
                        DockIsValid = true;
                        
                        // Calculate the Relative Character Postion
                        // MONO was acting odd so I had to define these variables outside the solver :(
                        
                        // Gather the screen's information
                        float ScreenX = game.settings.Resolution.X;
                        // Example: with a resolution of 1920 by 1080 and a Position of (50, 25),
                        // the result is (960, 270).
                        float ScreenY = game.settings.Resolution.Y;
                        
                        // Dividing by 100 first makes Position a percentage, so 0 is the left or
                        // top edge and 100 the right or bottom edge.
                        CalculatedPosition.X = (ScreenX / 100) * item.Position.X;
                        CalculatedPosition.Y = (ScreenY / 100) * item.Position.Y;
                    }
                    break;
            }

            // [PositionDock] is filled, and each boolean value has a legacy identity we will use it to determine if the dock array can calculate final position.
            int[] DockData = item.PositionDock;

            // If we have absolute data, use the dock to determine the cords.
            if (DockIsValid == false)
            {
                // [Left, Top, Bottom, Right]
                if (DockData[0] == 1)
                {
                    // Index 0 measures Y down from the top edge.
                    CalculatedPosition.Y = item.Position.Y;
                }
                // Index 1 measures X from the left edge.
                if (DockData[1] == 1)
                {
                    // An axis that no dock index sets stays 0: with dock {0, 0, 0, 0} the item
                    // lands at the origin whatever its Position.
                    CalculatedPosition.X = item.Position.X;
                }
                // Index 2 measures Y up from the bottom edge and runs after index 0, so when both
                // are 1 it wins; for example with a height of 1080 and Position.Y 100 this gives
                // 980.
                if (DockData[2] == 1)
                {
                    CalculatedPosition.Y = game.settings.Resolution.Y - item.Position.Y;
                }
                // Index 3 measures X from the right edge and overrides index 1 when both are set;
                // for example with a width of 1920 and Position.X 300 this gives 1620.
                if (DockData[3] == 1)
                {
                    CalculatedPosition.X = game.settings.Resolution.X - item.Position.X;
                }
            }
           
            // The result is used as the draw position for images and, before its offsets are
            // added, for text.
            return CalculatedPosition;
        }
        #endregion
    }
    #endregion

    #region HubAndSpoke
    /// <summary>
    /// Names of the hub-and-spoke slots for a screen, kept as strings per position, plus its
    /// visibility and dialog flags.
    /// </summary>
    [Serializable]
    public class HubAndSpoke
    {
        public bool DialogEnabled = false;
        public bool IsVisible = false;
        /// <summary>
        /// HubElements has no initializer, so it is null until assigned or filled by
        /// deserialization.
        /// </summary>
        public ScreenItem[] HubElements;
        public string TopLeft;
        public string MidLeft;
        public string BotLeft;

        public string TopRight;
        public string MidRight;
        public string BotRight;

        public string Middle;

        public string TopText;
        public string BotText;

        public HubAndSpoke()
        {
        }
    }
    #endregion

    #region ActionWheel
    [Serializable]
    public class ActionWheel
    {
        //ActionA = TopLeft
        //ActionB = TopRight
        //ActionC = BottomLeft
        //ActionD = BottomRight
        public string ActionA;
        /// <summary>
        /// All four actions are null on a new instance.
        /// </summary>
        public string ActionB;
        public string ActionC;
        public string ActionD;
        public ActionWheel()
        {
        }
    }
    #endregion

    #region ScreenItem
    /// <summary>
    /// One UI element of a screen; its fields are read by the DummyScreen drawers and the position
    /// solver.
    /// </summary>
    [Serializable]
    public class ScreenItem
    {
        /// <summary>
        /// rollover and CustomFunction start as null, unlike most strings here, which start with a
        /// value.
        /// </summary>
        public string rollover = null;
        public string CustomFunction = null;
        // Backing variables so we can store more data about the UI so we don't have to find it at run-time.
        public string ItemType = string.Empty;

        // Positional Data
        public bool IsCurrentItem = false;

        /// <summary>
        /// Read as pixels from the docked edges when PositionType is Absolute, or as percentages of
        /// the resolution when it is Relative.
        /// </summary>
        public Vector2 Position = new Vector2(0, 0);
        public Vector2 Origin = new Vector2(0, 0);
        public Vector2 Scale = new Vector2(1, 1);

        public float rotation = 0f;
        /// <summary>
        /// 0.5 sits midway in the 0 to 1 depth range that SpriteBatch accepts.
        /// </summary>
        public float layerDepth = 0.5f; // Stay in the middle

        public Microsoft.Xna.Framework.Color colorA = Microsoft.Xna.Framework.Color.White;
        public Microsoft.Xna.Framework.Color colorB = Microsoft.Xna.Framework.Color.White;
        public Microsoft.Xna.Framework.Color colorC = Microsoft.Xna.Framework.Color.White;
        public Microsoft.Xna.Framework.Color colorI = Microsoft.Xna.Framework.Color.White;
        /// <summary>
        /// color is the tint used to draw the image and the text; colorA, colorB, colorC and colorI
        /// are not read by the drawing code here.
        /// </summary>
        public Microsoft.Xna.Framework.Color color = Microsoft.Xna.Framework.Color.White;

        // Data
        public string name = "Default";
        /// <summary>
        /// Starts as "Default", so a new button or input shows that text until it is cleared or
        /// changed.
        /// </summary>
        public string text = "Default";
        public int action = -1;
        public int goScreen = -1;

        public string function = "None";

        public int Yes = -1;
        public int No = -1;

        public int offsetX = 0;
        public int offsetY = 0;

        public Microsoft.Xna.Framework.Graphics.SpriteEffects spriteEffect = Microsoft.Xna.Framework.Graphics.SpriteEffects.None;

        /// <summary>
        /// New items are text elements, so Draw sends them to DrawText.
        /// </summary>
        public ElementType type = ElementType.Text;
        /// <summary>
        /// Must match one of the names in RenderText's font switch exactly, or Font1 is used.
        /// </summary>
        public string Font = "Calibri 18pt";
        /// <summary>
        /// Measured by pixels.
        /// </summary>
        public Vector2 HitBox = new Vector2(100, 20);
        /// <summary>
        /// DebugHitBox is read by DrawButton and DrawInput; ImageHitBox is not read by the drawing
        /// code here.
        /// </summary>
        public bool DebugHitBox = false; // Causes overlay of HitBox
        public bool ImageHitBox = false; // Causes the HitBox to be the dimensions of the image.
        public bool ShowImage = false;
        // Textures
        public string textureA = "Default.png";
        public string textureB = "Default.png";
        public string textureC = "Default.png";
        public string textureD = "Default.png";
        /// <summary>
        /// Key looked up in the screen manager's image dictionary by RenderImage; textureA to
        /// textureD are not read there.
        /// </summary>
        public string texture = "Default.png";

        public bool IsVisible = true;
        public bool IsHubItem = false;

        /// <summary>
        /// Absolute sends the item through the dock step in DeterminePositionOfItem.
        /// </summary>
        public PositionType PositionType = PositionType.Absolute;
        /// <summary>
        /// Dock flags by index: 0 = Y from top, 1 = X from left, 2 = Y from bottom, 3 = X from
        /// right. The default places Position from the top-left corner.
        /// </summary>
        public int[] PositionDock = new int[] {1,1,0,0};
        /// <summary>
        /// p = Pixel Measurement | % = Percent Measurement
        /// </summary>
        public string PositionUnit = "p";
        /// <summary>
        /// Matched against SubLogicCreate.WheelLocation to decide which hub items get new logic;
        /// None by default.
        /// </summary>
        public WheelLocation WheelLocation = WheelLocation.None;

        public ScreenItem()
        {
            // Sets the same value as the field initializer.
            Position = new Microsoft.Xna.Framework.Vector2(0, 0);
        }
    }
    #endregion

    #region DummyCamera
    /// <summary>
    /// Camera settings and state kept as plain data; its fields are only declared, not computed
    /// here.
    /// </summary>
    public class DummyCamera
    {
        /// <summary>
        /// View and Projection have no initializer, so they stay at their default value until
        /// assigned.
        /// </summary>
        public Microsoft.Xna.Framework.Matrix View;
        public Microsoft.Xna.Framework.Matrix Projection;

        public float YawMin { get; set; }
        public float PitchMin { get; set; }
        public float RollMin { get; set; }

        public float YawMax { get; set; }
        public float PitchMax { get; set; }
        public float RollMax { get; set; }

        public string Name = string.Empty;
        public int ID = 0;

        /// <summary>
        /// Its default is whatever value of CameraType is zero.
        /// </summary>
        public CameraType CameraType { get; set; }

        /// <summary>
        /// The closest distance the camera can see. 
        /// </summary>
        public float NearPlane = 1.0f;
        /// <summary>
        /// The furthest distance the camera can see.
        /// </summary>
        public float FarPlane = 1000.0f;

        /// <summary>
        /// The camera's field of view in degrees.
        /// </summary>
        public float FieldOfView = 45f;

        /// <summary>
        /// Yaw, pitch and roll start at 0.
        /// </summary>
        public float CameraYaw = 0f;
        public float CameraPitch = 0f;
        public float CameraRoll = 0f;

        /// <summary>
        /// The limits are plain values; nothing here clamps the angles to them.
        /// </summary>
        public float CameraYawLimit = 0f;
        public float CameraPitchLimit = 89f;
        public float CameraRollLimit = 45f;

        public float MovmentSpeed = 100f;
        public float StrafeSpeed = 100f;

        /// <summary>
        /// AspectRatio has no initializer and stays 0 until assigned.
        /// </summary>
        public float AspectRatio;

        public Microsoft.Xna.Framework.Vector3 Position;
        public Microsoft.Xna.Framework.Vector3 Target;
        public Microsoft.Xna.Framework.Vector3 Direction;

        public Microsoft.Xna.Framework.Vector3 CameraUp;
    }
    #endregion

    #region CameraData
    // Data managment class
    public class CameraData
    {
        /// <summary>
        /// StartCamera is 0 by default, and CameraList is created empty so it can be added to at
        /// once.
        /// </summary>
        public int StartCamera = 0;
        public List<DummyCamera> CameraList = new List<DummyCamera>();
    }
    #endregion
}
