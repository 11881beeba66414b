/*
 * Tests that drive a running game through TestGame by pointing the mouse at screen items, pressing
 * Space and arrow keys, and stepping frames, then check the current conversation and hub, the
 * on-screen texts, the cameras, the saved settings and the texts handed to the speech reader. Each
 * test starts its own Game1 in a using block. Several tests edit the loaded conversation data,
 * such as a hub's HubLogic, a spoke's Logic or a conversation's entry hub, to reach cases the
 * shipped data does not contain. Hub gives the position as "Conversation/Hub", and Spoken collects
 * spoken texts only from the moment it is called.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Speech.Synthesis;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;
using Keys = Microsoft.Xna.Framework.Input.Keys;
using Mouse = Microsoft.Xna.Framework.Input.Mouse;

namespace XNA_Engine_5_0_0.Tests
{
    public class ConvoTests
    {
        /// <summary>
        /// Top text of the Intro conversation's Hello hub, compared in several tests.
        /// </summary>
        private const string Hello = "Hello. What would you like to do?";

        /// <summary>Points the mouse at a screen item, as a player does, presses Space on it, then moves the mouse off the items.</summary>
        private static void Choose(Game1 game, string name)
        {
            // The cursor goes 5 pixels right and down of the position DummyScreen reports, so a
            // reported (40, 260) puts the cursor at (45, 265).
            Vector2 at = DummyScreen.DeterminePositionOfItem(game, Item(game, name));
            Mouse.SetPosition((int)at.X + 5, (int)at.Y + 5);
            TestGame.Press(game, Keys.Space);
            // Parking the cursor here keeps a lingering hover from changing what later key presses
            // or hover checks in the same test see.
            Mouse.SetPosition(790, 470);
        }

        /// <summary>
        /// Single throws when no item or more than one item on the current screen has the name, so
        /// a wrong name fails the test at once.
        /// </summary>
        private static ScreenItem Item(Game1 game, string name)
        {
            return game.ScreenManager.CurrentScreen.ItemData.Single(i => i.name == name);
        }

        private static string Hub(Game1 game)
        {
            // Gives a position such as "Intro/Hello". Neither part is null-checked, so it needs an
            // active conversation and hub.
            return game.ConvoManager.CurrentConversation.ConvoName + "/" + game.ConvoManager.CurrentConversationHub.HubName;
        }

        /// <summary>The texts the speech reader is given, in order.</summary>
        private static List<string> Spoken(Game1 game)
        {
            List<string> spoken = new List<string>();
            // Prompt keeps its text in a non-public instance property, so reflection is used to
            // read it.
            PropertyInfo text = typeof(Prompt).GetProperty("Text", BindingFlags.NonPublic | BindingFlags.Instance);
            // Only speech that has completed is recorded, so tests step at least one frame before
            // they check the list. The lock guards the list while completion handlers add to it.
            game.TTSManager.Reader.SpeakCompleted += (sender, e) => { lock (spoken) spoken.Add((string)text.GetValue(e.Prompt)); };
            return spoken;
        }

        private static string SavedSettings()
        {
            // The settings file is searched for in every folder under TestGame.Folder, and Single
            // requires exactly one copy.
            return File.ReadAllText(Directory.GetFiles(TestGame.Folder, "PauseAppSettings.xml", SearchOption.AllDirectories).Single());
        }

        /// <summary>
        /// Choosing ConvoButton opens the HUD at Intro/Hello with four visible spokes. Hello's top
        /// spoke leads to About, which has no buttons. From About, both Left and Right end at
        /// Hello.
        /// </summary>
        [Fact]
        public void ConversationItemStartsTheConversationTheHudShowsItsHubAndLeftRightStepHubs()
        {
            using (Game1 game = TestGame.Start())
            {
                Choose(game, "ConvoButton");

                Assert.Equal("HUD", game.ScreenManager.CurrentScreen.Name);
                Assert.Equal("Intro/Hello", Hub(game));
                Assert.Equal(Hello, Item(game, "TopText").text);
                Assert.Equal(new[] { "SpokeTL:Tell me more", "SpokeBL:Settings", "SpokeTR:Start the test", "SpokeBR:Walk around" },
                    game.ScreenManager.CurrentScreen.ItemData.Where(i => i.IsVisible && i.type == ElementType.Button).Select(i => i.name + ":" + i.text));

                Choose(game, "SpokeTL");
                Assert.Equal("Intro/About", Hub(game));
                Assert.DoesNotContain(game.ScreenManager.CurrentScreen.ItemData, i => i.IsVisible && i.type == ElementType.Button);

                TestGame.Press(game, Keys.Left);
                Assert.Equal("Intro/Hello", Hub(game));
                Choose(game, "SpokeTL");
                // Right runs the About hub's own logic, which also leads to Hello.
                TestGame.Press(game, Keys.Right);
                Assert.Equal("Intro/Hello", Hub(game));
                Assert.Equal(Hello, Item(game, "TopText").text);
            }
        }

        /// <summary>
        /// Hover text appears only in a hub that asks for it: hovering a spoke on Hello leaves
        /// BotText hidden, while IT.1/1.5 shows the spoke's text.
        /// </summary>
        [Fact]
        public void HoveringASpokeShowsItsTextOnlyWhereTheHubAsks()
        {
            using (Game1 game = TestGame.Start())
            {
                Choose(game, "ConvoButton");
                Mouse.SetPosition(45, 265);
                // Two frames let the hover be handled before BotText is checked.
                TestGame.Frames(game, 2);
                Assert.False(Item(game, "BotText").IsVisible);

                Choose(game, "SpokeTR");
                TestGame.Press(game, Keys.Right);
                Assert.Equal("IT.1/1.5", Hub(game));
                Mouse.SetPosition(45, 305);
                TestGame.Frames(game, 2);
                Assert.True(Item(game, "BotText").IsVisible);
                Assert.Equal("I ask why they need it before I decide.", Item(game, "BotText").text);
            }
        }

        /// <summary>
        /// A HubLogic entry of the form "GoToConHub,&lt;conversation&gt;,&lt;hub&gt;" moves to that
        /// hub of another conversation. Replacing HubLogic[0] changes what Right does.
        /// </summary>
        [Fact]
        public void HubLogicGoToConHubGoesToTheNamedConversationsHub()
        {
            using (Game1 game = TestGame.Start())
            {
                Choose(game, "ConvoButton");
                Choose(game, "SpokeTL");
                game.ConvoManager.CurrentConversationHub.HubLogic[0] = "GoToConHub,IT.10,10.2";

                TestGame.Press(game, Keys.Right);

                Assert.Equal("IT.10/10.2", Hub(game));
                Assert.Equal("Goodbye.", Item(game, "TopText").text);
            }
        }

        /// <summary>
        /// Each logic command whose target does not exist is ignored. This holds for hub logic run
        /// by Right, for a spoke's own logic, and for an item's CustomFunction.
        /// </summary>
        [Fact]
        public void LogicNamingAHubConversationOrScreenThatDoesNotExistLeavesTheConversationWhereItIs()
        {
            using (Game1 game = TestGame.Start())
            {
                Choose(game, "ConvoButton");
                Choose(game, "SpokeTL");
                List<string> hubLogic = game.ConvoManager.CurrentConversationHub.HubLogic;
                foreach (string logic in new[] { "GoToHub,Nowhere", "GoToConvo,Nowhere", "GoToScreen,Nowhere", "GoToConHub,Nowhere,Hello" })
                {
                    // The same About hub is edited on each pass, because the failed command leaves
                    // it current.
                    hubLogic[0] = logic;
                    TestGame.Press(game, Keys.Right);
                    Assert.Equal("Intro/About", Hub(game));
                    Assert.Equal("HUD", game.ScreenManager.CurrentScreen.Name);
                }

                TestGame.Press(game, Keys.Left);
                // After Left the current hub is Hello again, so this edits the logic of Hello's
                // first spoke.
                game.ConvoManager.CurrentConversationHub.HubItems[0].Logic[0] = "GoToHub,Nowhere";
                Choose(game, "SpokeTL");
                Assert.Equal("Intro/Hello", Hub(game));

                // Returns to the entry screen by its ID without leaving the conversation, so the
                // check after choosing ConvoButton shows that the unknown CustomFunction left
                // Intro/Hello in place.
                game.ScreenManager.CurrentScreen = game.ScreenManager.ScreenIdDictionary[game.ScreenManager.EntryScreen.ScreenID];
                Item(game, "ConvoButton").CustomFunction = "Nowhere";
                Choose(game, "ConvoButton");
                Assert.Equal("Intro/Hello", Hub(game));
            }
        }

        /// <summary>
        /// With a name alone, ActivateConversation opens the entry hub, here 1.1. When the entry
        /// hub names no hub, the first hub, 10.1, is used. This holds for hub logic run by Right
        /// and for a spoke's logic alike.
        /// </summary>
        [Fact]
        public void AConversationStartsAtItsEntryHubOrAtItsFirstHubWhenTheEntryHubIsMissing()
        {
            using (Game1 game = TestGame.Start())
            {
                Choose(game, "ConvoButton");
                game.CustomScript.ActivateConversation("IT.1");
                Assert.Equal("IT.1/1.1", Hub(game));
                Assert.Equal("Here is your question. Press the Right arrow key to see it.", Item(game, "TopText").text);

                game.ConvoManager.ConversationData.Conversations.Single(c => c.ConvoName == "IT.10").ConvoEntryHub = "Gone";
                game.ConvoManager.CurrentConversationHub.HubLogic[0] = "GoToConvo,IT.10";
                TestGame.Press(game, Keys.Right);
                Assert.Equal("IT.10/10.1", Hub(game));

                game.CustomScript.ActivateConversation("Intro");
                Assert.Equal("Intro/Hello", Hub(game));
                game.ConvoManager.CurrentConversationHub.HubItems.Single(i => i.WheelLocation == WheelLocation.TR).Logic[0] = "GoToConvo,IT.10";
                Choose(game, "SpokeTR");
                Assert.Equal("IT.10/10.1", Hub(game));
                Assert.Equal("That is the end of the test.", Item(game, "TopText").text);
            }
        }

        /// <summary>
        /// Turning speech on saves true to the settings file, and moving focus speaks the newly
        /// focused item. Each hub's text is spoken once. Turning speech off saves false, and a
        /// later focus move speaks nothing.
        /// </summary>
        [Fact]
        public void TextToSpeechItemTurnsSpeechOnAndOffSavesItAndSpeaksTheFocusedItemAndEachHubOnce()
        {
            using (Game1 game = TestGame.Start())
            {
                List<string> spoken = Spoken(game);
                Choose(game, "OptionsButton");
                Choose(game, "TTTogButton");
                Assert.True(game.TTS);
                Assert.Contains("<TTS>true</TTS>", SavedSettings());

                TestGame.Press(game, Keys.Up);
                TestGame.Frames(game, 1);
                Assert.Equal("LangELButton", game.ScreenManager.SelectedItem.name);
                // Up moves focus from TTTogButton to LangELButton, whose text is then spoken.
                Assert.Equal("Ελληνικά", spoken.Last());

                Choose(game, "BackButton");
                Choose(game, "ConvoButton");
                Choose(game, "SpokeTL");
                TestGame.Frames(game, 1);
                // Hello must appear exactly once even though the HUD passed through it before
                // reaching About.
                Assert.Single(spoken, Hello);
                Assert.Equal(Item(game, "TopText").text, spoken.Last());

                game.ScreenManager.CurrentScreen = game.ScreenManager.ScreenNameDictionary["Options"];
                Choose(game, "TTTogButton");
                // Counted after the toggle, so only what the Down press might speak is compared.
                int count = spoken.Count;
                TestGame.Press(game, Keys.Down);
                TestGame.Frames(game, 1);
                Assert.False(game.TTS);
                Assert.Contains("<TTS>false</TTS>", SavedSettings());
                Assert.Equal(count, spoken.Count);
            }
        }

        /// <summary>
        /// Speech is turned on before the scenario starts, and its first hub, IT.0/0.1, must be
        /// spoken exactly once.
        /// </summary>
        [Fact]
        public void TheScenarioScriptsHubsAreSpokenOnce()
        {
            using (Game1 game = TestGame.Start())
            {
                game.TTS = true;
                List<string> spoken = Spoken(game);

                Choose(game, "StartButton");
                TestGame.Frames(game, 1);

                Assert.Equal("IT.0/0.1", Hub(game));
                Assert.Single(spoken, Item(game, "TopText").text);
            }
        }

        /// <summary>
        /// Spoken is attached after the two reloads, so the list holds exactly one entry. That
        /// entry is About's text, which shows that the reloads did not queue a repeat of the
        /// earlier hub change.
        /// </summary>
        [Fact]
        public void ReloadingTheConversationsDoesNotRunAHubChangeAgain()
        {
            using (Game1 game = TestGame.Start())
            {
                Choose(game, "ConvoButton");
                game.ConvoManager.LoadConversations();
                game.ConvoManager.LoadConversations();
                game.TTS = true;
                List<string> spoken = Spoken(game);

                Choose(game, "SpokeTL");
                TestGame.Frames(game, 1);

                Assert.Equal(new[] { Item(game, "TopText").text }, spoken);
            }
        }

        /// <summary>
        /// A full run of the scenario from StartButton. Hub events set the screen texture and
        /// switch cameras, the results hub shows the score total, and the last spoke leaves for the
        /// GamePlay screen, which stays in play.
        /// </summary>
        [Fact]
        public void NewGameRunsScenarioFiveItsHubEventsSwitchCamerasAndScreenKeepTheScoreAndShowTheTotal()
        {
            using (Game1 game = TestGame.Start())
            {
                ModelMesh screen = game.EnviroManager.CurrentEnvironment.EnviroModels.Single(m => m.Name == "BrateVelOffice").GetModel().Meshes[0];
                // The office model's first mesh is renamed so the test can read the texture that
                // the hub events put on a mesh named Screen.
                screen.Name = "Screen";

                Choose(game, "StartButton");
                TestGame.Frames(game, 2);
                Assert.Equal("IT.0/0.1", Hub(game));
                Assert.EndsWith("/ScreenTex/blankdesktop", ((BasicEffect)screen.Effects[0]).Texture.Name);

                Choose(game, "SpokeTL");
                Assert.Equal("IT.1/1.1", Hub(game));
                Assert.Equal("BrateVel2", game.CameraManager.CurrentCamera.Name);
                TestGame.Press(game, Keys.Right);
                Assert.Equal("BrateVel3", game.CameraManager.CurrentCamera.Name);
                Choose(game, "SpokeTL");
                Assert.Equal("IT.1/1.5.c", Hub(game));
                Assert.Equal("BrateVel1", game.CameraManager.CurrentCamera.Name);

                Choose(game, "SpokeTL");
                Assert.Equal("IT.10/10.1", Hub(game));
                Assert.True(Item(game, "ScoreOverlay").IsVisible);
                // The total comes from the answers picked on this path through the scenario.
                Assert.Equal("You scored 2 out of a possible 20 points.", Item(game, "ScoreOverlay").text);
                Assert.Equal("BrateVel2", game.CameraManager.CurrentCamera.Name);

                Choose(game, "SpokeTL");
                Assert.Equal("GamePlay", game.ScreenManager.CurrentScreen.Name);
                TestGame.Frames(game, 2);
                // Two more frames confirm that the screen change sticks and is not undone by a
                // later update.
                Assert.Equal("GamePlay", game.ScreenManager.CurrentScreen.Name);
                Assert.True(game.CustomScript.InPlay);
            }
        }

        /// <summary>
        /// Assigning CurrentConversationHub triggers the hub-change handling. A hub named 8.6 moves
        /// on to IT.9/9.2, and one named 9.6 moves on to the results at IT.10/10.1.
        /// </summary>
        [Fact]
        public void TheLastQuestionsGoOnToTheNextQuestionAndToTheResults()
        {
            using (Game1 game = TestGame.Start())
            {
                Choose(game, "StartButton");
                TestGame.Frames(game, 2);
                // An IT.9 conversation with hub 9.2 is added so the jump from 8.6 has a target.
                game.ConvoManager.ConversationData.Conversations.Add(new Conversation { ConvoName = "IT.9", ConversationHubs = { new ConversationHub { HubName = "9.2", HubItems = new List<HubItem>() } } });

                game.ConvoManager.CurrentConversationHub = new ConversationHub { HubName = "8.6", HubItems = new List<HubItem>() };
                Assert.Equal("IT.9/9.2", Hub(game));
                game.ConvoManager.CurrentConversationHub = new ConversationHub { HubName = "9.6", HubItems = new List<HubItem>() };
                Assert.Equal("IT.10/10.1", Hub(game));
                Assert.True(Item(game, "ScoreOverlay").IsVisible);
            }
        }

        /// <summary>
        /// After ResetCustomScript, starting the scenario again opens IT.0/0.1 rather than resuming
        /// at IT.1.
        /// </summary>
        [Fact]
        public void AResetScenarioPlaysItsIntroAgainWhenItIsStartedAgain()
        {
            using (Game1 game = TestGame.Start())
            {
                Choose(game, "StartButton");
                TestGame.Frames(game, 2);
                Choose(game, "SpokeTL");
                Assert.Equal("IT.1/1.1", Hub(game));

                game.CustomScript.ResetCustomScript();
                game.ScreenManager.CurrentScreen = game.ScreenManager.ScreenIdDictionary[game.ScreenManager.EntryScreen.ScreenID];
                Choose(game, "StartButton");
                TestGame.Frames(game, 2);
                Assert.Equal("IT.0/0.1", Hub(game));
            }
        }

        /// <summary>
        /// Opening IT.10 at hub 10.1 and choosing its TR spoke closes the game, which shows up as
        /// the disposed window.
        /// </summary>
        [Fact]
        public void TheTestsExitHubEndsTheGame()
        {
            using (Game1 game = TestGame.Start())
            {
                Form window = TestGame.Window(game);
                Choose(game, "StartButton");
                game.CustomScript.ActivateConversation("IT.10", "10.1");

                Choose(game, "SpokeTR");

                Assert.True(window.IsDisposed);
            }
        }
    }
}
