using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Xunit;
using static XNA_Engine_5_0_0.Tests.FormTests;
using XnaKeys = Microsoft.Xna.Framework.Input.Keys;

namespace XNA_Engine_5_0_0.Tests
{
    /// <summary>
    /// The authoring tools opened from the game (the entry screen's Editor item opens the overview; the overview's
    /// handlers open the rest), driven through their controls to the file they save and to what the game then shows.
    /// </summary>
    public class AuthoringTests
    {
        [Fact]
        public void EditorItemOpensTheOverviewWhoseScreenBoxSwitchesTheGameScreenAndWhoseModeItemSetsAuthoringMode()
        {
            using (Game1 game = TestGame.Start())
            {
                TestGame.Press(game, XnaKeys.Down);
                TestGame.Press(game, XnaKeys.Down);
                TestGame.Press(game, XnaKeys.Down);
                // Three Down presses must land on the Editor item. If the entry menu is reordered,
                // this assertion fails first.
                Assert.Equal("EditorButton", game.ScreenManager.SelectedItem.name);
                TestGame.Press(game, XnaKeys.Space);
                OverviewAuthor overview = game.AuthoringTools;
                Assert.NotNull(overview);
                Assert.True(game.AuthoringMode);

                overview.cScreen.SelectedItem = "Options";
                // One frame lets the game apply the screen chosen in the box and switch to that
                // screen's default camera.
                TestGame.Frames(game, 1);
                DummyScreen options = game.ScreenManager.ScreenNameDictionary["Options"];
                Assert.Same(options, game.ScreenManager.CurrentScreen);
                Assert.Equal(options.DefaultCameraID, game.CameraManager.CurrentCamera.ID);

                // AuthorTrue is private and is reached through reflection. Each click toggles the
                // mode, so two clicks return it to true.
                ToolStripMenuItem mode = (ToolStripMenuItem)typeof(OverviewAuthor).GetField("AuthorTrue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(overview);
                mode.PerformClick();
                Assert.False(game.AuthoringMode);
                mode.PerformClick();
                Assert.True(game.AuthoringMode);
            }
        }

        [Fact]
        public void ScreenTranslationSavesAnItemsTextInTheChosenLanguageWhichTheGameThenShows()
        {
            using (Game1 game = TestGame.Start())
            {
                OverviewAuthor overview = OpenOverview(game);
                overview.cScreen.SelectedItem = "Pause";
                Invoke(overview, "translationToolToolStripMenuItem_Click");
                TestGame.Frames(game, 1);
                ScreenTranslate translate = overview.ScreenTranslationTool;
                // The translation tool opens on the overview's current screen.
                Assert.Equal("Pause", Get<ComboBox>(translate, "ScreenComboBox").SelectedItem); // the screen whose items it lists
                Assert.Equal("Paused", Get<TextBox>(translate, "NaturalLangText").Text);

                Get<ComboBox>(translate, "LanguageComboBox").SelectedItem = "Dutch";
                // Picking a language resets the screen box to Main Menu, so the screen has to be
                // chosen again afterwards.
                Assert.Equal("Main Menu", Get<ComboBox>(translate, "ScreenComboBox").SelectedItem);
                Get<ComboBox>(translate, "ScreenComboBox").SelectedItem = "Options";
                Get<ComboBox>(translate, "ItemComboBox").SelectedItem = "BackButton";
                Assert.Equal("Back", Get<TextBox>(translate, "DefaultLangText").Text);
                Get<TextBox>(translate, "NaturalLangText").Text = "Terug";
                TestGame.Frames(game, 1);

                Assert.Equal("Terug", Item("Dutch", "Options", "BackButton").text);
                Assert.Equal("Back", Item("Default", "Options", "BackButton").text);
                // Saving a translation also switches the game to the chosen language and screen.
                Assert.Equal("Dutch", game.ScenarioLanguage);
                Assert.Equal("Options", game.ScreenManager.CurrentScreen.Name);
                Assert.Equal("Terug", game.ScreenManager.CurrentScreen.ItemData.Single(i => i.name == "BackButton").text);
                // Reloading everything from disk shows that the translation was saved and was not
                // only held in memory.
                game.ResetTheSystem();
                Assert.Equal("Terug", game.ScreenManager.ScreenNameDictionary["Options"].ItemData.Single(i => i.name == "BackButton").text);
            }
        }

        [Fact]
        public void TextIconEditorSavesTheIconPositionAndScaleInEveryLanguageAndTheHudIconFollows()
        {
            using (Game1 game = TestGame.Start())
            {
                OverviewAuthor overview = OpenOverview(game);
                Invoke(overview, "convoTranslationToolStripMenuItem_Click");
                TestGame.Frames(game, 1);
                ConvoTranslate translate = overview.ConvoTranslationTool;
                translate.ConvoSelectBox.SelectedItem = "Intro";
                Click(game, Get<Button>(translate, "IconButton"));
                // Single() checks that the button opened exactly one editor.
                TextIconEditor editor = Application.OpenForms.OfType<TextIconEditor>().Single();

                Get<TextBox>(editor, "PositionX").Text = "300";
                Get<TextBox>(editor, "PositionY").Text = "60";
                Get<TextBox>(editor, "ScaleX").Text = "0.5";
                Get<TextBox>(editor, "ScaleY").Text = "2";

                // Position and scale are written to every language's file, not only to the file
                // being edited.
                foreach (string language in game.SupportedLanguages)
                {
                    HubTextIcon icon = Hub(language, "Intro", "Hello").HubTextIcon;
                    Assert.Equal(new Vector2(300, 60), icon.Position);
                    Assert.Equal(new Vector2(0.5f, 2), icon.Scale);
                }
                // Starting the conversation switches the game to the HUD. The frame that follows
                // lets the icon take the saved values.
                Perform(game, "ConvoButton");
                TestGame.Frames(game, 1);
                ScreenItem hudIcon = game.ScreenManager.CurrentScreen.ItemData.Single(i => i.name == "HubTextIcon");
                Assert.Equal("HUD", game.ScreenManager.CurrentScreen.Name);
                Assert.True(hudIcon.IsVisible);
                Assert.Equal(new Vector2(300, 60), hudIcon.Position);
                Assert.Equal(new Vector2(0.5f, 2), hudIcon.Scale);
            }
        }

        [Fact]
        public void SubLogicCreateAddsScreenAndHubLogicToTheChosenSpokeWhichTheGameThenPlays()
        {
            using (Game1 game = TestGame.Start(AddConversationWithoutHubs))
            {
                OverviewAuthor overview = OpenOverview(game);
                Invoke(overview, "convoBuilderToolStripMenuItem_Click");
                TestGame.Frames(game, 1);
                ConvoBuilder builder = overview.ConversationBuilder;
                builder.ConvoSelectBox.SelectedItem = "Intro";
                Assert.Empty(Get<ListBox>(builder, "BLLogic").Items); // the shipped spoke without logic

                // Each click opens a new logic dialog. Single() fails if an earlier dialog is
                // still open, so each add-condition click has to close its dialog.
                Click(game, Get<Button>(builder, "BLAddLogic"));
                SubLogicCreate hubLogic = Application.OpenForms.OfType<SubLogicCreate>().Single();
                Get<ComboBox>(hubLogic, "HubSelectBox").SelectedItem = "About";
                Click(game, Get<Button>(hubLogic, "AddHubCondition"));
                Click(game, Get<Button>(builder, "BLAddLogic"));
                SubLogicCreate screenLogic = Application.OpenForms.OfType<SubLogicCreate>().Single();
                Get<ComboBox>(screenLogic, "ScreenSelectBox").SelectedItem = "Options";
                Click(game, Get<Button>(screenLogic, "AddScreenCondition"));

                // Every logic dialog has closed after its condition was added.
                Assert.Empty(Application.OpenForms.OfType<SubLogicCreate>());
                // Entries are listed in the order they were added, as "GoToHub,name" or
                // "GoToScreen,name".
                string[] added = { "GoToHub,About", "GoToScreen,Options" };
                Assert.Equal(added, Get<ListBox>(builder, "BLLogic").Items.Cast<object>());
                foreach (string language in game.SupportedLanguages)
                {
                    ConversationHub hello = Hub(language, "Intro", "Hello");
                    Assert.Equal(added, Spoke(hello, WheelLocation.BL).Logic);
                    // Adding logic to BL leaves the existing logic on the TL spoke unchanged.
                    Assert.Equal(new[] { "GoToHub,About" }, Spoke(hello, WheelLocation.TL).Logic);
                }

                Perform(game, "ConvoButton");
                Perform(game, "SpokeBL"); // a spoke plays its first navigation
                Assert.Equal("About", game.ConvoManager.CurrentConversationHub.HubName);
                Assert.Equal("HUD", game.ScreenManager.CurrentScreen.Name);

                Click(game, Get<Button>(builder, "BLAddLogic"));
                SubLogicCreate noHubs = Application.OpenForms.OfType<SubLogicCreate>().Single();
                Get<ComboBox>(noHubs, "ConvoSelectBox").SelectedItem = "Empty"; // a conversation with no hubs yet
                Assert.Empty(Get<ComboBox>(noHubs, "HubSelectBox").Items);
            }
        }

        [Fact]
        public void DisplayBuilderSavesAnItemsTextureBWithoutTouchingTheTextureAPickerAndTheHudShowsIt()
        {
            using (Game1 game = TestGame.Start())
            {
                // The texture is loaded first so that the HUD can show it once the item points to
                // it.
                game.ScreenManager.LoadTexture("Thought.png", "Images\\");
                OverviewAuthor overview = OpenOverview(game);
                Invoke(overview, "screenAuthorToolStripMenuItem_Click");
                TestGame.Frames(game, 1);
                Main builder = overview.ScreenAuthor;
                builder.ScreenSelectionBox.SelectedItem = "HUD";
                ListBox items = Get<ListBox>(builder, "ItemSelectionBox");
                items.SelectedIndex = items.Items.IndexOf("HubTextIcon");

                PropertyGrid grid = Get<PropertyGrid>(builder, "ItemPropertyGrid");
                Edit(builder, grid, "TextureB", "Thought.png");

                // Editing TextureB must leave both the TextureA picker and the saved textureA
                // unchanged.
                Assert.Equal("Default.png", builder.TextureA.SelectedItem);
                ScreenItem saved = Item("Default", "HUD", "HubTextIcon");
                Assert.Equal("Thought.png", saved.textureB);
                Assert.Equal("Default.png", saved.textureA);
                Perform(game, "ConvoButton");
                TestGame.Frames(game, 1);
                Assert.Equal("Thought.png", game.ScreenManager.CurrentScreen.ItemData.Single(i => i.name == "HubTextIcon").texture);

                builder.ScreenSelectionBox.SelectedItem = "Main Menu";
                TestGame.Frames(game, 1);
                items.SelectedIndex = items.Items.IndexOf("OptionsButton");
                Edit(builder, grid, "GoScreen", "None");
                // Choosing None is saved as goScreen -1.
                Assert.Equal(-1, Item("Default", "Main Menu", "OptionsButton").goScreen);
            }
        }

        [Fact]
        public void DialogueBuilderOpensThroughItsHandlerAndSavesTheHubTextWhichTheHudShows()
        {
            using (Game1 game = TestGame.Start(AddConversationWithoutHubs))
            {
                OverviewAuthor overview = OpenOverview(game);
                // The conversation is started first, so the dialogue author opens on Intro.
                Perform(game, "ConvoButton");
                Invoke(overview, "ConvoAuthorToolStripMenuItem_Click");
                TestGame.Frames(game, 1);
                DialogAuthor dialog = overview.DialogAuthor;
                Assert.Equal("Intro", dialog.SelectConvoBox.SelectedItem);

                Get<TextBox>(dialog, "MainHubText").Text = "Hi there. What now?";
                TestGame.Frames(game, 1);

                Assert.Equal("Hi there. What now?", Hub("Default", "Intro", "Hello").EntryText);
                Assert.Equal("Hi there. What now?", game.ScreenManager.CurrentScreen.ItemData.Single(i => i.name == "TopText").text);

                Invoke(dialog, "EditConversationButton_Click");
                TestGame.Frames(game, 1);
                ConvoAuthor convoAuthor = dialog.EditConvoDialog;
                convoAuthor.SelectConvoBox.SelectedItem = "Empty"; // no hubs and no entry hub yet
                // A conversation with no hubs offers no entry hub to choose.
                Assert.Empty(convoAuthor.EntryHubSelectBox.Items);

                // TL already holds "GoToHub,About". After the hub condition is added again, the
                // spoke still holds that single entry.
                Menu(dialog, "TLAddLogic").PerformClick(); // a spoke that already has logic
                TestGame.Frames(game, 1);
                Click(game, Get<Button>(dialog.AddLogicDialog, "AddHubCondition"));
                Assert.Equal(new[] { "GoToHub,About" }, Spoke(Hub("Default", "Intro", "Hello"), WheelLocation.TL).Logic);
                dialog.AddLogicDialog.Close();
                Menu(dialog, "MAddLogic").PerformClick(); // the hub's own logic
                TestGame.Frames(game, 1);
                LogicConvoAuthor logic = dialog.AddLogicDialog;
                Get<ComboBox>(logic, "ActorSelectBox").SelectedItem = "MrPlayerOne";
                Get<ComboBox>(logic, "PropertySelectBox").SelectedItem = "Happiness";
                Get<ComboBox>(logic, "ConditionSelectBox").SelectedItem = ">";
                Get<TextBox>(logic, "ValueInputBox").Text = "3";
                Get<ComboBox>(logic, "FunctionSelectBox").SelectedItem = "GoHub";
                Get<ComboBox>(logic, "OutputSelectBox").SelectedItem = "About";
                Menu(logic, "CombiLogic").PerformClick();
                // A combined entry is saved as Combi1, then the actor, property, condition, value,
                // function and output, in that order.
                Assert.Equal(new[] { "Combi1,MrPlayerOne,Happiness,>,3,GoHub,About" }, Hub("Default", "Intro", "Hello").HubLogic);

                // Clearing an existing spoke's paraphrase saves the empty text to the live hub
                // item.
                Assert.Null(Answer("No", () => Get<TextBox>(dialog, "TLParaphraseBox").Text = "")); // an existing spoke, cleared
                Assert.Equal("", game.ConvoManager.GetHubItemFromWheelLocation(WheelLocation.TL).Paraphrase);
                Invoke(dialog, "dialogHubToolStripMenuItem_Click");
                TestGame.Frames(game, 1);
                // A hub with no name is refused with an error box and is not saved.
                Assert.Equal("Add Character Error", Answer("OK", () => Click(game, Get<Button>(dialog.AddHubDialog, "OkButton")))); // no name
                Assert.DoesNotContain(Convo("Default", "Intro").ConversationHubs, h => h.HubName == "");
                dialog.AddHubDialog.Close();

                // Switching the author to a conversation with no hubs is declined here, and the
                // author is closed before it is reopened.
                Answer("No", () => dialog.SelectConvoBox.SelectedItem = "Empty"); // a conversation with no hubs yet
                dialog.Close();
                Answer("Yes", () => { Invoke(overview, "ConvoAuthorToolStripMenuItem_Click"); TestGame.Frames(game, 1); });
                // Reopening the author on a conversation that has no hubs and answering Yes
                // creates a single hub named DefaultHub.
                Assert.Equal("DefaultHub", Convo("Default", "Empty").ConversationHubs.Single().HubName);
            }
        }

        [Fact]
        public void EnvironmentCameraCharacterAndScenarioBuildersEachSaveFieldEditsThatTheGameLoads()
        {
            using (Game1 game = TestGame.Start())
            {
                EnvironmentAuthor environments = OpenEnvironmentAuthor(game);
                string modelName = environments.CurrentModel.Name;
                // A partial number typed on the way to a full one must not stop the later value
                // from being saved.
                Get<TextBox>(environments, "PosX").Text = "."; // a partial number, as typed
                Get<TextBox>(environments, "PosX").Text = "12.5";
                OverviewAuthor overview = game.AuthoringTools;
                Invoke(overview, "cameraAuthorToolStripMenuItem_Click");
                TestGame.Frames(game, 1);
                CameraAuthor cameraAuthor = overview.CameraAuthor;
                int cameraId = game.CameraManager.CurrentCamera.ID;
                Get<TextBox>(cameraAuthor, "YawMin").Text = "-30";
                TextBox fieldOfView = Get<TextBox>(cameraAuthor, "FieldOfView");
                fieldOfView.Text = "6";
                fieldOfView.Text = "60"; // typed a key at a time
                // The box is not reformatted between keystrokes, so typing continues from the text
                // as entered.
                Assert.Equal("60", fieldOfView.Text);
                Get<ComboBox>(cameraAuthor, "CameraSelect").SelectedItem = "BrateVel3";
                // Renaming saves under the new name and removes the old name from the file.
                Get<TextBox>(cameraAuthor, "CameraName").Text = "BrateVel4";
                Get<TextBox>(cameraAuthor, "PosX").Text = ".";
                Get<TextBox>(cameraAuthor, "PosX").Text = "7";
                CharacterAuthor characters = OpenCharacterAuthor(game);
                Get<ComboBox>(characters, "TypeBox").SelectedItem = "Extra";
                Invoke(overview, "scenarioBuilderToolStripMenuItem_Click");
                TestGame.Frames(game, 1);
                Get<TextBox>(overview.ScenarioAuthor, "StartPitch").Text = "12.5";

                // Environment, camera and scenario data are shared under Common. Character data
                // has its own Scenario5 file, while screens and conversations are stored per
                // language.
                EnvironmentData models = DataManager.LoadPathStorage<EnvironmentData>("Xml\\Common\\Scenario5\\ModelData.xml");
                Assert.Equal(12.5f, models.EnviroList.Single(e => e.ID == game.EnviroManager.CurrentEnvironment.ID).EnviroModels.Single(m => m.Name == modelName).Position.X);
                CameraData cameras = DataManager.LoadPathStorage<CameraData>("Xml\\Common\\Scenario5\\CameraData.xml");
                Assert.Equal(-30f, cameras.CameraList.Single(c => c.ID == cameraId).YawMin);
                Assert.Equal(60f, cameras.CameraList.Single(c => c.ID == cameraId).FieldOfView);
                Assert.Equal(7f, cameras.CameraList.Single(c => c.Name == "BrateVel4").Position.X);
                Assert.DoesNotContain(cameras.CameraList, c => c.Name == "BrateVel3");
                CharacterData characterData = DataManager.LoadPathStorage<CharacterData>("Xml\\Scenario5\\CharData.xml");
                Assert.Equal(CharacterType.Extra, characterData.Characters.Single(c => c.FullName == characters.CurrentCharacter.FullName).Type);
                Assert.Equal(12.5f, DataManager.LoadPathStorage<ScenarioData>("Xml\\Common\\Scenario5\\ScenarioData.xml").StartPitch);

                // a camera renamed to another's name, then the current screen's camera removed: the rest stay saved, camera 0 takes over
                Get<TextBox>(cameraAuthor, "CameraName").Text = "BrateVel1";
                // Options is made the current screen so that the camera being removed is the one
                // in use, and the game has to fall back to camera 0.
                game.ScreenManager.CurrentScreen = game.ScreenManager.ScreenNameDictionary["Options"];
                Get<ComboBox>(cameraAuthor, "CameraSelect").SelectedItem = "BrateVel2";
                Invoke(cameraAuthor, "RemoveCamera_Click");
                cameras = DataManager.LoadPathStorage<CameraData>("Xml\\Common\\Scenario5\\CameraData.xml");
                // Removing a camera leaves a gap in the IDs. The remaining cameras keep their own
                // IDs and are not renumbered, so a test that looks cameras up by ID stays valid.
                Assert.Equal(new[] { 0, 1, 2, 4, 5, 6, 7 }, cameras.CameraList.Select(c => c.ID));
                Assert.Equal(0, game.CameraManager.CurrentCamera.ID);

                // Each edit must survive a full reload from disk.
                game.ResetTheSystem();
                Assert.Equal(12.5f, game.EnviroManager.CurrentEnvironment.EnviroModels.Single(m => m.Name == modelName).Position.X);
                Assert.Equal(-30f, game.CameraManager.CameraIdDictionary[cameraId].YawMin);
                Assert.Equal(CharacterType.Extra, game.CharManager.CharacterData.Characters.Single(c => c.FullName == characters.CurrentCharacter.FullName).Type);
                Assert.Equal(12.5f, game.ScenarioManager.ScenarioData.StartPitch);
            }
        }

        /// <summary>
        /// Runs before the game starts. It adds a conversation named Empty, with ID 4 and no hubs,
        /// to the Default language file only.
        /// </summary>
        private static void AddConversationWithoutHubs(string folder)
        {
            ConversationData data = DataManager.LoadPathStorage<ConversationData>("Xml\\Default\\Scenario5\\CovoData.xml");
            data.Conversations.Add(new Conversation { ConvoName = "Empty", ConvoId = 4 });
            data.Conversations.Single(c => c.ConvoName == "Intro").ConversationActors.Add("MrPlayerOne"); // for the logic builder's actor box
            DataManager.SavePathStorage(data, "Xml\\Default\\Scenario5\\CovoData.xml");
        }

        private static Conversation Convo(string language, string convo)
        {
            return DataManager.LoadPathStorage<ConversationData>("Xml\\" + language + "\\Scenario5\\CovoData.xml").Conversations.Single(c => c.ConvoName == convo);
        }

        private static ToolStripMenuItem Menu(Form form, string item)
        {
            // Menu items are private fields of the form, so they are read by name through
            // reflection.
            return (ToolStripMenuItem)form.GetType().GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Performs the named item of the entry screen or the HUD as the game does when it is chosen in the game window (no frame after it).</summary>
        private static void Perform(Game1 game, string itemName)
        {
            // Items are searched across every screen and the first match wins, so an item name
            // used here must not also appear on another screen.
            ScreenItem item = game.ScreenManager.ScreenNameDictionary.Values.SelectMany(s => s.ItemData).First(i => i.name == itemName);
            // The game window is activated and the message queue pumped so the selection runs as
            // it does when the player chooses it in the window.
            TestGame.Window(game).Activate();
            Application.DoEvents();
            game.ScreenManager.PerformSelection(item, game);
        }

        /// <summary>Sets a property through the grid's own descriptor, then raises the change as the grid does.</summary>
        private static void Edit(Main builder, PropertyGrid grid, string property, object value)
        {
            // Setting a value through the descriptor does not raise the grid's
            // PropertyValueChanged event, so the builder's handler is invoked by hand with the old
            // value. There is no grid item to pass, so that argument is null.
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(grid.SelectedObject)[property];
            object old = descriptor.GetValue(grid.SelectedObject);
            descriptor.SetValue(grid.SelectedObject, value);
            typeof(Main).GetMethod("PropertyGrid_PropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(builder, new object[] { grid, new PropertyValueChangedEventArgs(null, old) });
        }

        private static ScreenItem Item(string language, string screen, string item)
        {
            // Screen data is stored per language, so the Default and Dutch texts are read from
            // separate files.
            ScreenData data = DataManager.LoadPathStorage<ScreenData>("Xml\\" + language + "\\Scenario5\\ScreenData.xml");
            return data.ScreenList.Single(s => s.Name == screen).ItemData.Single(i => i.name == item);
        }

        private static HubItem Spoke(ConversationHub hub, WheelLocation wl)
        {
            // Each wheel location must hold exactly one item in the hub.
            return hub.HubItems.Single(i => i.WheelLocation == wl);
        }
    }
}
