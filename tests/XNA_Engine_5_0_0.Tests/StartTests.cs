/*
 * Checks start-up: the screen, environment and camera the game begins on, the settings file it
 * creates, and how it treats data files that are missing or do not load. In two tests a callback
 * edits the copied data folder before the game starts; every test then asserts on the running game
 * and on the files left on disk.
 */
using System.IO;
using Xunit;

namespace XNA_Engine_5_0_0.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheEntryScreenWithItsEnvironmentAndCameraAndCreatesTheSettings()
        {
            using (Game1 game = TestGame.Start())
            {
                TestGame.Frames(game, 5);

                // The entry screen is looked up through ScreenIdDictionary by its ScreenID, so the
                // dictionary and EntryScreen must agree.
                DummyScreen entry = game.ScreenManager.ScreenIdDictionary[game.ScreenManager.EntryScreen.ScreenID];
                Assert.Same(entry, game.ScreenManager.CurrentScreen);
                Assert.Equal(entry.EnvironmentID, game.EnviroManager.CurrentEnvironment.ID);
                Assert.Equal(entry.DefaultCameraID, game.CameraManager.CurrentCamera.ID);
                Assert.True(game.IsGameLoaded);
                Assert.Equal("Default", game.ScenarioLanguage);
                // Exactly one settings file must exist anywhere under the test folder.
                Assert.Single(Directory.GetFiles(TestGame.Folder, "PauseAppSettings.xml", SearchOption.AllDirectories));

                // a model file that does not load (two environments of one name) is kept, not replaced by the default scene
                string modelFile = Path.Combine("Xml", "Common", "Scenario5", "ModelData.xml");
                File.WriteAllText(modelFile, File.ReadAllText(modelFile).Replace("</EnviroList>", "<DummyEnvironment><Name>Office</Name><ID>1</ID></DummyEnvironment></EnviroList>"));
                string written = File.ReadAllText(modelFile);
                // ThrowsAny accepts any ArgumentException subclass from the reload.
                Assert.ThrowsAny<System.ArgumentException>(() => game.EnviroManager.LoadEnvironmentData());
                // The file that failed to load must be left exactly as written.
                Assert.Equal(written, File.ReadAllText(modelFile));
            }
        }

        [Fact]
        public void MissingCameraFileFallsBackOnTheDefaultCamerasAndTheGameStillStarts()
        {
            string cameraFile = Path.Combine("Xml", "Common", "Scenario5", "CameraData.xml");
            using (Game1 game = TestGame.Start(folder => File.Delete(Path.Combine(folder, cameraFile))))
            {
                // The missing camera file is written again at start.
                Assert.True(File.Exists(cameraFile));
                // The three default cameras, in this order, and the current camera is the one the
                // current screen names.
                Assert.Equal(new[] { "DefaultCamera", "TargetCamera", "FreeCamera" }, game.CameraManager.CameraNameDictionary.Keys);
                Assert.Same(game.CameraManager.CameraIdDictionary[game.ScreenManager.CurrentScreen.DefaultCameraID], game.CameraManager.CurrentCamera);
                Assert.NotNull(game.InputManager);
                Assert.NotNull(game.ScenarioManager);
                Assert.True(game.IsGameLoaded);
            }
        }

        [Fact]
        public void AScenarioFileThatDoesNotLoadIsKeptAndTheGameStillStarts()
        {
            string scenarioFile = Path.Combine("Xml", "Common", "Scenario5", "ScenarioData.xml");
            // A StartYaw that is not a number makes this scenario file fail to load.
            string broken = "<ScenarioData><StartYaw>abc</StartYaw></ScenarioData>";
            using (Game1 game = TestGame.Start(folder => File.WriteAllText(Path.Combine(folder, scenarioFile), broken)))
            {
                Assert.Equal(broken, File.ReadAllText(scenarioFile));
                Assert.NotNull(game.ScenarioManager);
                Assert.True(game.IsGameLoaded);
            }
        }
    }
}
