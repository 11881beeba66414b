/*
 * Drives the in-game menu screens with simulated key presses and a real cursor, then checks
 * ScreenManager, the environment and camera it switches to, and the settings saved in isolated
 * storage. Start puts the cursor at the screen's corner before the game starts and Park rests it
 * at a fixed point in the window afterwards, because the item under the cursor becomes the
 * selected one and would otherwise fight the keys. Choose sends its keys, parks the cursor and
 * then presses Space, so every menu pick follows that order. Saved reads the settings file fresh
 * on each call.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Xunit;
using Keys = Microsoft.Xna.Framework.Input.Keys;

namespace XNA_Engine_5_0_0.Tests
{
    public class ScreenTests
    {
        /// <summary>Starts the game with the cursor off its items, then rests the cursor in the window.</summary>
        private static Game1 Start(System.Action<string> prepare = null)
        {
            // Qualified because the XNA framework also defines a Point.
            Cursor.Position = new System.Drawing.Point(0, 0);
            Game1 game = TestGame.Start(prepare);
            Park(game);
            return game;
        }

        /// <summary>Rests the cursor in the window clear of every item (the cursor selects the item under it).</summary>
        private static void Park(Game1 game)
        {
            // Client point (600, 100) converted to screen coordinates for the window's current
            // position.
            Cursor.Position = TestGame.Window(game).PointToScreen(new System.Drawing.Point(600, 100));
        }

        /// <summary>Moves through the tab order with the keys, then performs the selected item with Space.</summary>
        private static void Choose(Game1 game, params Keys[] keys)
        {
            foreach (Keys key in keys) TestGame.Press(game, key);
            // The cursor is parked again after the keys and before Space, so the item under it
            // cannot take the selection back.
            Park(game);
            TestGame.Press(game, Keys.Space);
        }

        private static AppSettings Saved()
        {
            // Read from isolated storage, not from the data folder the other files live in.
            return DataManager.LoadIsolatedStorage<AppSettings>("PauseAppSettings.xml");
        }

        [Fact]
        public void UpDownMoveTheSelectionAndSpaceGoesToTheItemsScreenWithItsEnvironmentAndCamera()
        {
            using (Game1 game = Start())
            {
                ScreenManager screens = game.ScreenManager;
                // Down from the first item selects ConvoButton; Up returns, and a second Up wraps
                // to the last item, QuitButton.
                TestGame.Press(game, Keys.Down);
                Assert.Equal("ConvoButton", screens.SelectedItem.name);
                TestGame.Press(game, Keys.Up);
                TestGame.Press(game, Keys.Up);
                Assert.Equal("QuitButton", screens.SelectedItem.name);

                // From QuitButton, two Ups and Space open the Options screen, which selects its
                // LangDFButton.
                Choose(game, Keys.Up, Keys.Up);
                DummyScreen options = screens.ScreenNameDictionary["Options"];
                Assert.Same(options, screens.CurrentScreen);
                Assert.Equal("LangDFButton", screens.SelectedItem.name);
                Assert.Equal(options.EnvironmentID, game.EnviroManager.CurrentEnvironment.ID);
                Assert.Equal(3, game.CameraManager.CurrentCamera.ID); // the Options screen's camera; the entry screen's is 0
            }
        }

        [Theory]
        [InlineData(null)]   // no conversation file for the language: no hub
        [InlineData("0.1")]  // an entry hub whose spokes the menu does not hold
        public void UpDownMoveWhateverTheConversationState(string entryHub)
        {
            string covo = Path.Combine("Xml", "Default", "Scenario5", "CovoData.xml");
            using (Game1 game = Start(folder =>
            {
                string file = Path.Combine(folder, covo);
                // Runs on the copied folder before the game starts, either deleting the Default
                // conversation file or rewriting its entry hub from 0.0 to the given name.
                if (entryHub == null) File.Delete(file);
                else File.WriteAllText(file, File.ReadAllText(file).Replace("<ConvoEntryHub>0.0<", "<ConvoEntryHub>" + entryHub + "<"));
            }))
            {
                ConversationHub hub = game.ConvoManager.CurrentConversationHub;
                // With no file there is no current hub, which the null case expects.
                Assert.Equal(entryHub, hub == null ? null : hub.HubName);
                TestGame.Press(game, Keys.Down);
                Assert.Equal("ConvoButton", game.ScreenManager.SelectedItem.name);
            }
        }

        [Fact]
        public void EscapeShowsThePauseScreenAndEscapeOrBackReturnsToTheScreenBeforeWhichKeepsItsOwnBack()
        {
            using (Game1 game = Start())
            {
                ScreenManager screens = game.ScreenManager;
                // Down, Down and Space from the entry screen open Options.
                Choose(game, Keys.Down, Keys.Down);
                DummyScreen options = screens.CurrentScreen;

                TestGame.Press(game, Keys.Escape);
                Assert.Same(screens.PauseScreen, screens.CurrentScreen);
                Assert.True(game.IsPaused);
                TestGame.Press(game, Keys.Escape);
                Assert.Same(options, screens.CurrentScreen);
                Assert.False(game.IsPaused);

                TestGame.Press(game, Keys.Escape);
                // Space on the pause screen's selected item returns to Options as well.
                Choose(game);
                Assert.Same(options, screens.CurrentScreen);
                Assert.False(game.IsPaused);

                Choose(game, Keys.Up); // Options' Back item goes where it went before the pauses
                Assert.Same(screens.EntryScreen, screens.CurrentScreen);
            }
        }

        [Fact]
        public void PauseStillReturnsAfterTheScreensAreReloadedInPlace()
        {
            using (Game1 game = Start())
            {
                Choose(game, Keys.Down, Keys.Down);
                game.ScreenManager.ResetScreenManager(); // as the text icon editor does
                TestGame.Press(game, Keys.Escape);
                TestGame.Press(game, Keys.Escape);
                // Compared by name rather than by reference, since after the reload the screen
                // objects need not be the same ones.
                Assert.Equal("Options", game.ScreenManager.CurrentScreen.Name);
            }
        }

        [Theory]
        [InlineData(Keys.Escape)] // Escape on the entry screen
        [InlineData(Keys.Up)]     // Up to the entry screen's Quit item, then Space
        public void EscapeOnTheEntryScreenOrQuitEndsTheGame(Keys key)
        {
            using (Game1 game = Start())
            {
                // The window is captured before the key, because the check comes after the game
                // has closed.
                Form window = TestGame.Window(game);
                TestGame.Press(game, key);
                if (key == Keys.Up) Choose(game);
                // Quitting must dispose the game window.
                Assert.True(window.IsDisposed);
            }
        }

        [Fact]
        public void LanguageItemSavesTheLanguageAndResetsTheGameOnThatLanguagesScreensAndConversations()
        {
            using (Game1 game = Start())
            {
                Choose(game, Keys.Down, Keys.Down);
                // On Options, two Downs reach the Dutch language item.
                TestGame.Press(game, Keys.Down);
                TestGame.Press(game, Keys.Down);
                Park(game);
                TestGame.Hold(game, Keys.Space, 5); // held over several frames, as a person presses
                TestGame.Frames(game, 2);

                Assert.Equal("Dutch", Saved().Language);
                Assert.Equal("Dutch", game.ScenarioLanguage);
                ScreenManager screens = game.ScreenManager;
                Assert.Same(screens.ScreenDataDictionary["Dutch"], screens.ScreenData);
                Assert.Same(screens.EntryScreen, screens.CurrentScreen);
                // The first item's text now comes from the Dutch screen file.
                Assert.Equal("Blijf veilig", screens.CurrentScreen.ItemData[0].text);
                Assert.Same(game.ConvoManager.ConvoDataDictionary["Dutch"], game.ConvoManager.ConversationData);
            }
        }

        [Fact]
        public void MissingLanguageFileIsGeneratedForThatLanguageAndTheGameStartsOnItsOwn()
        {
            string dutch = Path.Combine("Xml", "Dutch", "Scenario5", "ScreenData.xml");
            using (Game1 game = Start(folder => File.Delete(Path.Combine(folder, dutch))))
            {
                // The regenerated Dutch file starts with a generic Screen One, while the Default
                // file keeps Main Menu and the game, still on Default, shows it.
                Assert.Equal("Screen One", DataManager.LoadPathStorage<ScreenData>(dutch).ScreenList[0].Name);
                Assert.Equal("Main Menu", DataManager.LoadPathStorage<ScreenData>(Path.Combine("Xml", "Default", "Scenario5", "ScreenData.xml")).ScreenList[0].Name);
                Assert.Equal("Main Menu", game.ScreenManager.CurrentScreen.Name);
            }
        }

        [Fact]
        public void FullScreenAndResolutionItemsChangeTheWindowAndAreSaved()
        {
            using (Game1 game = Start())
            {
                Form window = TestGame.Window(game);
                Choose(game, Keys.Down, Keys.Down);
                // Escape opens the pause screen, where Down and Space toggle full screen.
                TestGame.Press(game, Keys.Escape);

                Choose(game, Keys.Down);
                Assert.Equal(FormBorderStyle.None, window.FormBorderStyle);
                Assert.True(Saved().IsFullScreen);
                Park(game); // the window now fills the screen: the cursor back over the game lets the Space go
                TestGame.Frames(game, 1);
                Choose(game);
                Assert.Equal(FormBorderStyle.Sizable, window.FormBorderStyle);
                Assert.False(Saved().IsFullScreen);

                // On the pause screen, Down from the first item picks the resolution item, which
                // gives 800x600 and saves it.
                Choose(game, Keys.Down);
                Assert.Equal(new Size(800, 600), window.ClientSize);
                Assert.Equal(new Vector2(800, 600), Saved().Resolution);
            }
        }

        [Fact]
        public void OverviewsDefaultResolutionOffersAndShowsThe1024x768ThatResolutionToggleUses()
        {
            using (Game1 game = Start())
            {
                // From the entry screen, two Ups and Space open the authoring overview this test
                // reads.
                Choose(game, Keys.Up, Keys.Up);
                ComboBox box = (ComboBox)game.AuthoringTools.Controls.Find("ResolutionBox", true)[0];
                box.SelectedItem = "1024x768";
                // The window size is read after the combo box pick, and the box is read again
                // after PopulatePropertyFields has refreshed it.
                Size window = TestGame.Window(game).ClientSize;
                game.AuthoringTools.PopulatePropertyFields();
                object shown = box.SelectedItem;
                game.AuthoringTools.Close();

                Assert.Equal(new Size(1024, 768), window);
                Assert.Equal(new Vector2(1024, 768), Saved().Resolution);
                Assert.Equal("1024x768", shown);
            }
        }

        [Fact]
        public void TypedLettersDigitsAndPeriodGoIntoTheSelectedInputItem()
        {
            using (Game1 game = Start())
            {
                Choose(game, Keys.Down, Keys.Down);
                // On Options, two Ups reach the NameInput item.
                TestGame.Press(game, Keys.Up);
                TestGame.Press(game, Keys.Up);
                ScreenItem input = game.ScreenManager.SelectedItem;
                Assert.Equal("NameInput", input.name);

                TestGame.Press(game, Keys.H, Keys.LeftShift);
                TestGame.Press(game, Keys.I);
                TestGame.Press(game, Keys.D7);
                TestGame.Press(game, Keys.OemPeriod);
                Assert.Equal("Hi7.", input.text);
            }
        }

        [Fact]
        public void UnknownScreenIdLeavesTheScreenAndTheMenuWorking()
        {
            using (Game1 game = Start())
            {
                ScreenManager screens = game.ScreenManager;
                // No screen has ID 99, so Space must leave the entry screen current and the keys
                // still working.
                screens.SelectedItem.goScreen = 99;
                Choose(game);
                Assert.Same(screens.EntryScreen, screens.CurrentScreen);
                TestGame.Press(game, Keys.Down);
                Assert.Equal("ConvoButton", screens.SelectedItem.name);
            }
        }
    }
}
