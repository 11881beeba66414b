/*
 * Drives the authoring forms end to end: each test starts a game with TestGame.Start, opens a
 * chain of forms through OpenOverview or one of the helpers built on it, sets control values
 * reached by reflection through Get, and triggers actions with Click or Invoke. It then reads the
 * saved Xml back with DataManager.LoadPathStorage and asserts on what was written. The helpers
 * keep no state of their own and work only on the form and game they are given. Invoke and Get
 * find private members by name, so a renamed handler or control field fails with the message in
 * their Assert.True instead of a null reference. Answer answers a message box that an action
 * raises while that action is still running.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Xunit;

namespace XNA_Engine_5_0_0.Tests
{
    /// <summary>
    /// The authoring forms, each opened by its opener's own handler over a running Game1, driven through its
    /// controls, and checked in the Xml file it saves. The menu items that open the builders stay disabled or
    /// hidden, so their Click handlers are called directly.
    /// </summary>
    public class FormTests
    {
        [Fact]
        public void ConversationBuilderCreatesANewConversationInEveryLanguage()
        {
            using (Game1 game = TestGame.Start())
            {
                OverviewAuthor overview = OpenOverview(game);
                // The builder is read from overview.ConversationBuilder only after a frame has run
                // following the handler, and the dialog is read from ConvoCreate after two frames,
                // so these reads depend on that order.
                Invoke(overview, "convoBuilderToolStripMenuItem_Click");
                TestGame.Frames(game, 1);
                ConvoBuilder builder = overview.ConversationBuilder;
                Invoke(builder, "NewConvoButton_Click");
                TestGame.Frames(game, 2);

                Get<TextBox>(builder.ConvoCreate, "textBox1").Text = "Farewell";
                Click(game, Get<Button>(builder.ConvoCreate, "CreateConvo"));

                // The create dialog clears its own ConvoCreate reference once it has created the
                // conversation, so a null here shows the Create click went through.
                Assert.Null(builder.ConvoCreate);
                Assert.Equal("Farewell", builder.ConvoSelectBox.SelectedItem);
                foreach (string language in game.SupportedLanguages)
                {
                    // The new conversation must appear in every supported language's file, not
                    // only the current one, each with a single DefaultHub that is also its entry
                    // hub; this fixture's next free ConvoId is 4.
                    ConversationData data = DataManager.LoadPathStorage<ConversationData>("Xml\\" + language + "\\Scenario5\\CovoData.xml");
                    Conversation convo = data.Conversations.Single(c => c.ConvoName == "Farewell");
                    Assert.Equal("DefaultHub", convo.ConvoEntryHub);
                    Assert.Equal("DefaultHub", convo.ConversationHubs.Single().HubName);
                    Assert.Equal(4, convo.ConvoId);
                }

                builder.Close();
                // Closing the builder must also clear the overview's reference to it, or a
                // reopened builder could meet a stale form.
                Assert.Null(overview.ConversationBuilder);

                game.ScenarioLanguage = "Dutch"; // as the LangNL item does
                // After the reset, the overview is reached through game.AuthoringTools rather than
                // through the earlier overview variable.
                game.ResetTheSystem();
                Invoke(game.AuthoringTools, "convoBuilderToolStripMenuItem_Click");
                TestGame.Frames(game, 1);
                builder = game.AuthoringTools.ConversationBuilder;
                Invoke(builder, "NewConvoButton_Click");
                TestGame.Frames(game, 2);
                Get<TextBox>(builder.ConvoCreate, "textBox1").Text = "Intro";
                // Intro already exists, so CreateConvo raises a box titled with the spelling
                // compared here; Answer clicks Yes on it, and the new Intro must then replace the
                // old one in each language.
                Assert.Equal("Overwite?", Answer("Yes", () => Click(game, Get<Button>(builder.ConvoCreate, "CreateConvo"))));
                foreach (string language in game.SupportedLanguages)
                {
                    ConversationData data = DataManager.LoadPathStorage<ConversationData>("Xml\\" + language + "\\Scenario5\\CovoData.xml");
                    Assert.Equal("DefaultHub", data.Conversations.Single(c => c.ConvoName == "Intro").ConvoEntryHub); // the old one gone in every language
                }
            }
        }

        [Fact]
        public void ConvoTranslationSavesTheEntryTextInTheCurrentLanguageAndTheIconPositionInEveryLanguage()
        {
            using (Game1 game = TestGame.Start())
            {
                game.ScenarioLanguage = "Dutch"; // as the LangNL item does
                // Dutch is made the current language before the overview opens, so the translation
                // tool edits the Dutch text.
                game.ResetTheSystem();
                OverviewAuthor overview = OpenOverview(game);
                Invoke(overview, "convoTranslationToolStripMenuItem_Click");
                TestGame.Frames(game, 1);
                ConvoTranslate translate = overview.ConvoTranslationTool;

                translate.ConvoSelectBox.SelectedItem = "Intro";
                // Picking a conversation fills the hub list and selects its first hub, which in
                // this fixture is Hello.
                Assert.Equal("Hello", translate.HubSelectBox.SelectedItem);
                Get<TextBox>(translate, "NaturalEntryText").Text = "Hallo. Wat wil je doen?";
                translate.UpdateIconPosition(320, 48);
                // The icon position is read back from the files only after two frames have run.
                TestGame.Frames(game, 2);

                Assert.Equal("Hallo. Wat wil je doen?", Hub("Dutch", "Intro", "Hello").EntryText);
                // The Default file must keep its English entry text, so this shows the text went
                // only to the current language's file, while the position below is checked in
                // every language.
                Assert.Equal("Hello. What would you like to do?", Hub("Default", "Intro", "Hello").EntryText);
                foreach (string language in game.SupportedLanguages)
                {
                    Assert.Equal(new Vector2(320, 48), Hub(language, "Intro", "Hello").HubTextIcon.Position);
                }

                translate.Close();
                Assert.Null(overview.ConvoTranslationTool);
            }
        }

        [Fact]
        public void DisplayBuilderSavesAnItemsTexturePickInTheScreenData()
        {
            using (Game1 game = TestGame.Start())
            {
                game.ScreenManager.LoadTexture("Thought.png", "Images\\"); // a second image beside Default.png to pick from
                OverviewAuthor overview = OpenOverview(game);
                Invoke(overview, "screenAuthorToolStripMenuItem_Click");
                TestGame.Frames(game, 1);
                Main builder = overview.ScreenAuthor;
                // The screen author is held both by the overview and in game.builder, and closing
                // it must clear the game's field.
                Assert.Same(builder, game.builder);

                builder.ScreenSelectionBox.SelectedItem = "HUD";
                TestGame.Frames(game, 1);
                ListBox items = Get<ListBox>(builder, "ItemSelectionBox");
                items.SelectedIndex = items.Items.IndexOf("HubTextIcon");
                builder.TextureC.SelectedItem = "Thought.png";
                // Setting SelectedItem from code does not raise SelectionChangeCommitted, which
                // WinForms raises only for a user's change, so the handler is called by hand to
                // save.
                Invoke(builder, "TextureC_SelectionChangeCommitted");

                ScreenData saved = DataManager.LoadPathStorage<ScreenData>("Xml\\Default\\Scenario5\\ScreenData.xml");
                ScreenItem icon = saved.ScreenList.Single(s => s.Name == "HUD").ItemData.Single(i => i.name == "HubTextIcon");
                Assert.Equal("Thought.png", icon.textureC);
                // Only the C texture slot changes; textureA keeps the Default.png it had.
                Assert.Equal("Default.png", icon.textureA);

                builder.Close();
                Assert.Null(game.builder);
            }
        }

        [Fact]
        public void AddEnvironmentSavesANewEnvironmentWithTheDefaultScene()
        {
            using (Game1 game = TestGame.Start())
            {
                EnvironmentAuthor environments = OpenEnvironmentAuthor(game);
                Invoke(environments, "AddScene_Click");
                AddEnvironment add = environments.AddEnvironment;
                TestGame.Frames(game, 1);

                // The dialog proposes ID 1, the next one after the Office environment's ID 0.
                Assert.Equal("1", Get<TextBox>(add, "EnviroID").Text);
                Get<TextBox>(add, "EnviroName").Text = "Garden";
                Click(game, Get<Button>(add, "OkButton"));

                EnvironmentData saved = DataManager.LoadPathStorage<EnvironmentData>("Xml\\Common\\Scenario5\\ModelData.xml");
                DummyEnvironment garden = saved.EnviroList.Single(e => e.Name == "Garden");
                Assert.Equal(1, garden.ID);
                // A new environment is saved with the default scene's two models in this order,
                // and Office stays in the list beside it.
                Assert.Equal(new[] { "BasePlane", "Cube" }, garden.EnviroModels.Select(m => m.Name));
                Assert.Contains(saved.EnviroList, e => e.Name == "Office");
                Assert.Null(environments.AddEnvironment);

                Invoke(environments, "DelScene_Click"); // Office, ID 0, the selected one
                saved = DataManager.LoadPathStorage<EnvironmentData>("Xml\\Common\\Scenario5\\ModelData.xml");
                Assert.Equal(new[] { "Garden" }, saved.EnviroList.Select(e => e.Name));
            }
        }

        [Fact]
        public void ModelEventsAuthorSavesANewRuleInTheCurrentModelsEventLogic()
        {
            // The rule is stored and listed as this exact string, with no parsing asserted.
            const string rule = "Event1,Distance,Player,<=,100,ActionB,GoConvoHub,Intro,Hello,null,null,null,null,null,null,null,null,Say hello";
            using (Game1 game = TestGame.Start())
            {
                EnvironmentAuthor environments = OpenEnvironmentAuthor(game);
                Invoke(environments, "modelEventsToolStripMenuItem_Click");
                ModelEventsAuthor events = environments.ModelEventsAuthor;
                TestGame.Frames(game, 1);
                // The model name is captured before the rule is added because the saved model is
                // looked up by that name under the current environment's ID.
                string modelName = game.EnviroManager.CurrentModel.Name;

                Get<TextBox>(events, "LogicText").Text = rule;
                Click(game, Get<Button>(events, "AddLogic"));

                EnvironmentData saved = DataManager.LoadPathStorage<EnvironmentData>("Xml\\Common\\Scenario5\\ModelData.xml");
                DefaultModel model = saved.EnviroList.Single(e => e.ID == game.EnviroManager.CurrentEnvironment.ID).EnviroModels.Single(m => m.Name == modelName);
                Assert.Equal(new[] { rule }, model.EventLogicList);
                // The form's list must hold the same single string as the saved model.
                Assert.Equal(new object[] { rule }, Get<ListBox>(events, "EventLogicBox").Items.Cast<object>());

                events.Close();
                Assert.Null(environments.ModelEventsAuthor);
            }
        }

        [Fact]
        public void AddCameraRefusesATakenNameAndSavesANewCamera()
        {
            string cameraFile = Path.Combine("Xml", "Common", "Scenario5", "CameraData.xml");
            using (Game1 game = TestGame.Start())
            {
                OverviewAuthor overview = OpenOverview(game);
                Invoke(overview, "cameraAuthorToolStripMenuItem_Click");
                TestGame.Frames(game, 1);
                CameraAuthor cameras = overview.CameraAuthor;
                Invoke(cameras, "AddCamera_Click");
                AddCamera add = cameras.AddCameraDialogue;
                TestGame.Frames(game, 1);
                // A snapshot of the camera file, so a refused name can be shown to write nothing.
                string before = File.ReadAllText(cameraFile);

                // FreeCamera is already taken: the click must leave the file byte for byte
                // unchanged and keep the dialog open.
                Get<TextBox>(add, "CameraName").Text = "FreeCamera";
                Click(game, Get<Button>(add, "OkButton"));
                Assert.Equal(before, File.ReadAllText(cameraFile));
                Assert.False(add.IsDisposed);

                Get<TextBox>(add, "CameraName").Text = "Overhead";
                Get<ComboBox>(add, "CameraTypeBox").SelectedItem = "Target";
                Click(game, Get<Button>(add, "OkButton"));

                CameraData saved = DataManager.LoadPathStorage<CameraData>("Xml\\Common\\Scenario5\\CameraData.xml");
                DummyCamera overhead = saved.CameraList.Single(c => c.Name == "Overhead");
                // The list held eight cameras, so the new one gets ID 8 and brings the count to
                // nine.
                Assert.Equal(8, overhead.ID);
                Assert.Equal(CameraType.Target, overhead.CameraType);
                Assert.Equal(9, saved.CameraList.Count);
                Assert.Null(cameras.AddCameraDialogue);

                // the selected camera, which the screen takes, goes alone; the screen and the builder move to the first camera left
                string scene = File.ReadAllText(Path.Combine("Xml", "Common", "Scenario5", "ModelData.xml"));
                ComboBox select = Get<ComboBox>(cameras, "CameraSelect");
                select.SelectedItem = "Overhead";
                // Removing the selected camera must leave DefaultCamera selected and set the
                // current screen's DefaultCameraID to 0.
                Invoke(cameras, "RemoveCamera_Click");
                Assert.Equal("DefaultCamera", select.SelectedItem);
                Assert.Equal(0, game.ScreenManager.CurrentScreen.DefaultCameraID);
                // Changing PosX saves at once, with no button: the reload just after it already
                // shows X as 5 on DefaultCamera.
                Get<TextBox>(cameras, "PosX").Text = "5";
                saved = DataManager.LoadPathStorage<CameraData>("Xml\\Common\\Scenario5\\CameraData.xml");
                Assert.Equal(8, saved.CameraList.Count);
                Assert.Equal(5f, saved.CameraList.Single(c => c.Name == "DefaultCamera").Position.X);
                // Removing a camera must not rewrite the scene file.
                Assert.Equal(scene, File.ReadAllText(Path.Combine("Xml", "Common", "Scenario5", "ModelData.xml")));
            }
        }

        [Fact]
        public void AddCharacterSavesANewCharacterUnderTheNextFreeId()
        {
            using (Game1 game = TestGame.Start())
            {
                CharacterAuthor characters = OpenCharacterAuthor(game);
                Get<ComboBox>(characters, "NameTitleBox").SelectedItem = "Miss"; // now two characters named MissAnnaAdviser
                Get<TextBox>(characters, "NameFirstBox").Text = "Anna";
                Get<TextBox>(characters, "SurnameBox").Text = "Adviser";
                // The Title, first name and surname set just above are entered before this dialog
                // opens.
                Invoke(characters, "characterToolStripMenuItem_Click");
                AddCharacter add = characters.AddCharDialog;
                TestGame.Frames(game, 1);

                Get<ComboBox>(add, "NameTitleBox").SelectedItem = "Dr";
                Get<TextBox>(add, "NameFirstBox").Text = "Jane";
                Get<TextBox>(add, "SurnameBox").Text = "Doe";
                Click(game, Get<Button>(add, "OkButton"));

                CharacterData saved = DataManager.LoadPathStorage<CharacterData>("Xml\\Scenario5\\CharData.xml");
                CharacterItem jane = saved.Characters.Single(c => c.FullName == "DrJaneDoe");
                // The new character gets ID 2, and the author then shows it as its current
                // character.
                Assert.Equal(2, jane.ID);
                Assert.Equal("Dr", jane.Title);
                Assert.Equal("DrJaneDoe", characters.CurrentCharacter.FullName);
                Assert.Null(characters.AddCharDialog);
            }
            // with no characters left, the builder opens on the default one
            using (Game1 game = TestGame.Start(folder => File.WriteAllText(Path.Combine(folder, "Xml", "Scenario5", "CharData.xml"), "<CharacterData><Characters /></CharacterData>")))
            {
                // The prepare callback receives the copied data folder and empties the character
                // list there before the game starts.
                Assert.Equal("MrPlayerOne", OpenCharacterAuthor(game).CurrentCharacter.FullName);
            }
        }

        [Fact]
        public void AddPropertySavesANewPropertyOnTheSelectedCharacter()
        {
            using (Game1 game = TestGame.Start())
            {
                CharacterAuthor characters = OpenCharacterAuthor(game);
                Invoke(characters, "propertyToolStripMenuItem_Click");
                AddProperty add = characters.AddPropDialog;
                TestGame.Frames(game, 1);

                Get<TextBox>(add, "PropName").Text = "Courage";
                Get<TextBox>(add, "PropValue").Text = "7";
                Click(game, Get<Button>(add, "OkButton"));

                CharacterData saved = DataManager.LoadPathStorage<CharacterData>("Xml\\Scenario5\\CharData.xml");
                CharacterItem player = saved.Characters.Single(c => c.FullName == "MrPlayerOne");
                // The new property is appended after the existing Happiness=5, keeping the order.
                Assert.Equal(new[] { "Happiness=5", "Courage=7" }, player.PropertyList.Select(p => p.Name + "=" + p.Value));
                Assert.Null(characters.AddPropDialog);
            }
        }

        internal static OverviewAuthor OpenOverview(Game1 game)
        {
            // AuthoringTools is read only after two frames have run.
            game.OpenAuthoringTools();
            TestGame.Frames(game, 2);
            return game.AuthoringTools;
        }

        internal static EnvironmentAuthor OpenEnvironmentAuthor(Game1 game)
        {
            OverviewAuthor overview = OpenOverview(game);
            // Each sub-author opens from the overview's own menu handler, followed by two frames,
            // before the form is read from the overview's property.
            Invoke(overview, "sceneAuthorToolStripMenuItem_Click");
            TestGame.Frames(game, 2);
            return overview.EnviroAuthor;
        }

        internal static CharacterAuthor OpenCharacterAuthor(Game1 game)
        {
            OverviewAuthor overview = OpenOverview(game);
            Invoke(overview, "characterAuthorToolStripMenuItem_Click");
            TestGame.Frames(game, 2);
            return overview.CharacterAuthor;
        }

        internal static ConversationHub Hub(string language, string convo, string hub)
        {
            // The file is loaded fresh from disk on every call; Single throws when the
            // conversation or hub is missing or appears twice.
            ConversationData data = DataManager.LoadPathStorage<ConversationData>("Xml\\" + language + "\\Scenario5\\CovoData.xml");
            return data.Conversations.Single(c => c.ConvoName == convo).ConversationHubs.Single(h => h.HubName == hub);
        }

        /// <summary>Calls a form's handler <c>method(object sender, EventArgs e)</c>, private or public.</summary>
        internal static void Invoke(object form, string method)
        {
            // Matching the (object, EventArgs) parameter list picks the event handler even when
            // the form has other methods of that name.
            MethodInfo handler = form.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                null, new[] { typeof(object), typeof(EventArgs) }, null);
            Assert.True(handler != null, form.GetType().Name + " has no handler " + method);
            try
            {
                // The form itself is passed as sender, with EventArgs.Empty.
                handler.Invoke(form, new object[] { form, EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception with its original stack trace, so a test
                // failure points into the form rather than into reflection.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>A form's control field, private or public.</summary>
        internal static T Get<T>(object form, string field) where T : Control
        {
            // Only fields are searched, not properties, and private fields declared on a base
            // class are not found with these flags.
            FieldInfo info = form.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.True(info != null, form.GetType().Name + " has no field " + field);
            // The cast throws InvalidCastException when the field is not a T.
            return (T)info.GetValue(form);
        }

        /// <summary>Runs an action, answering with the named button any message box it shows; gives the box's title, or null when none showed.</summary>
        internal static string Answer(string button, Action action)
        {
            string title = null;
            // A WinForms Timer ticks on the UI thread, so it can only fire while that thread pumps
            // messages, as it does inside a modal box opened by the action.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                // A box is recognised only by a type name containing MessageBox; until one is
                // open, each tick returns without doing anything.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box == null) return;
                title = box.Text;
                // First throws when the box has no button with exactly this text.
                box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return title;
        }

        internal static void Click(Game1 game, Button button)
        {
            // PerformClick does nothing on a button that cannot be selected, so without this check
            // a disabled button would pass silently and later asserts would fail far from the
            // cause.
            Assert.True(button.Enabled, button.Name + " is disabled");
            button.PerformClick();
            TestGame.Frames(game, 1);
        }
    }
}
