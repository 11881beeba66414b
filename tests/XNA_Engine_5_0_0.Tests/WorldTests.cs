/*
 * Tests that run the game through TestGame and check its world: where a new or resumed game puts
 * the player and first-person camera, scenario 5's script and conversations, movement and view
 * keys, collision boxes, event rules on the desk, and each camera's look direction. Most tests
 * start with NewGame, which presses Space on the entry menu, then call Play to leave the intro
 * conversation for the GamePlay screen before sending keys. Look reads a camera's direction back
 * from its view matrix. Movement is timed, so Walk sleeps between frames, and positions are
 * checked with ranges or tolerances rather than exact values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;
using XnaKeys = Microsoft.Xna.Framework.Input.Keys;

namespace XNA_Engine_5_0_0.Tests
{
    public class WorldTests
    {
        /// <summary>The entry menu's selected StartButton (StartGame, then the GamePlay screen), performed with Space.</summary>
        private static Game1 NewGame()
        {
            // Start has already run three frames, so the entry menu is current.
            Game1 game = TestGame.Start();
            // Set away from the start before the selection, so AssertAtTheScenarioStart proves the
            // new game moved the player to (0,0,200).
            game.InputManager.Player.Position = new Vector3(500, 0, 500);
            // An off-centre cursor would turn the view in the first frames (90 pixels turn it 90
            // degrees, as tested below), and the yaw would no longer be 180.
            CentreMouse(game);
            TestGame.Press(game, XnaKeys.Space);
            return game;
        }

        /// <summary>Back to play after scenario 5's intro, as its conversation's "GoToScreen,GamePlay" spoke does.</summary>
        private static void Play(Game1 game)
        {
            // ScreenIdDictionary is keyed by screen ID, so the GameScreen's ID finds the screen to
            // make current; that also makes its default camera current, as the camera test checks.
            game.ScreenManager.CurrentScreen = game.ScreenManager.ScreenIdDictionary[game.ScreenManager.GameScreen.ScreenID];
            game.CustomScript.InPlay = true;
            // One frame lets the screen and camera switch take effect before any key is sent.
            TestGame.Frames(game, 1);
        }

        private static void CentreMouse(Game1 game)
        {
            // Integer division rounds an odd width down, the same value the recentring check
            // compares against.
            Mouse.SetPosition(game.GraphicsDevice.Viewport.Width / 2, game.GraphicsDevice.Viewport.Height / 2);
        }

        /// <summary>A key held for a number of frames at least 10 ms apart: movement is by time (0.5 unit a ms).</summary>
        private static void Walk(Game1 game, XnaKeys key, int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                // At 0.5 unit a millisecond each frame moves at least 5 units, so 50 frames cover
                // at least 250 units, enough to reach the desk from z 200.
                Thread.Sleep(10);
                // Hold releases the key after its frame, so each pass presses it again.
                TestGame.Hold(game, key, 1);
            }
        }

        private static Vector3 Look(DefaultCamera camera)
        {
            // In XNA's row-vector view matrix, M13, M23 and M33 hold the camera's backward axis,
            // so their negation is the direction it looks.
            return Vector3.Normalize(new Vector3(-camera.View.M13, -camera.View.M23, -camera.View.M33));
        }

        private static void AssertNear(Vector3 expected, Vector3 actual)
        {
            Assert.True(Vector3.Distance(expected, actual) < 0.01f, "expected " + expected + ", was " + actual);
        }

        private static void AssertAtTheScenarioStart(Game1 game)
        {
            DefaultCamera firstPerson = game.CameraManager.CameraNameDictionary["FirstPerson"];
            // With yaw 180 the player's Y rotation is 0, since that rotation follows yaw minus 180
            // (checked after the turning keys).
            Assert.Equal(new Vector3(0, 0, 200), game.InputManager.Player.Position);
            Assert.Equal(45f, firstPerson.Pitch);
            Assert.Equal(180f, firstPerson.Yaw);
            Assert.Equal(0f, game.InputManager.Player.Rotation.Y);
            // scenario 5's script has started: its first update opens the intro conversation on the HUD
            Assert.Equal("HUD", game.ScreenManager.CurrentScreen.Name);
            Assert.Equal("IT.0", game.ConvoManager.CurrentConversation.ConvoName);
            Assert.Equal("0.1", game.ConvoManager.CurrentConversationHub.HubName);
        }

        /// <summary>One box and its sphere under one name, in the Tag shape DefaultModel.buildBoundingObjects reads.</summary>
        private static void GiveBoxes(DefaultModel model)
        {
            // A cube 100 units on a side centred on the model; the sphere's radius 87 is just over
            // half its diagonal, 50 × √3 ≈ 86.6, so it encloses the cube.
            BoundingBox box = new BoundingBox(new Vector3(-50, -50, -50), new Vector3(50, 50, 50));
            BoundingSphere sphere = new BoundingSphere(Vector3.Zero, 87);
            model.GetModel().Tag = new Dictionary<string, object>
            {
                { "NamedSpheres", new Dictionary<string, BoundingSphere> { { "Box", sphere } } },
                { "NamedBoxes", new Dictionary<string, BoundingBox> { { "Box", box } } },
                { "MasterSphere", sphere },
                { "MasterBox", box },
                { "Vertices", new Vector3[0] },
                { "NamedVertices", new Dictionary<string, Vector3[]>() },
            };
            // Run after the Tag is replaced, so the model's bounding objects are built from these
            // entries.
            model.InitialiseModel();
        }

        [Fact]
        public void NewGamePutsThePlayerAndCameraAtTheScenarioStartAndStartsScenarioFivesScript()
        {
            using (Game1 game = NewGame())
            {
                AssertAtTheScenarioStart(game);

                // a resumed game goes to the saved place instead
                ScenarioData data = game.ScenarioManager.ScenarioData;
                data.SavePosition = new Vector3(100, 0, -300);
                data.SavePitch = 10;
                // Yaw 90 gives a player Y rotation of 90 − 180 = −90, as asserted below.
                data.SaveYaw = 90;
                game.ScreenManager.PerformSelection(new ScreenItem { function = "ResumeGame", goScreen = 2 }, game);
                Assert.Equal(new Vector3(100, 0, -300), game.InputManager.Player.Position);
                Assert.Equal(10f, game.CameraManager.CameraNameDictionary["FirstPerson"].Pitch);
                Assert.Equal(90f, game.CameraManager.CameraNameDictionary["FirstPerson"].Yaw);
                Assert.Equal(-90f, game.InputManager.Player.Rotation.Y);

                // the game screen has nothing to select: Space there performs nothing of the pause screen before it
                Play(game);
                TestGame.Press(game, XnaKeys.Escape);
                TestGame.Press(game, XnaKeys.Escape);
                TestGame.Press(game, XnaKeys.Space);
                Assert.Equal("GamePlay", game.ScreenManager.CurrentScreen.Name);
            }
        }

        [Fact]
        public void WithoutAPlayerModelNewGameStillStartsTheScriptAndTheActionKeysStillRunTheRules()
        {
            // Relative to the test folder; the prepare callback joins it to the folder it is
            // given.
            string models = Path.Combine("Xml", "Common", "Scenario5", "ModelData.xml");
            // Both replacements run on the copy before the game is created, so the loaded data
            // names no Player model and no Player role.
            using (Game1 game = TestGame.Start(folder => File.WriteAllText(Path.Combine(folder, models),
                File.ReadAllText(Path.Combine(folder, models)).Replace("<Name>Player<", "<Name>Visitor<").Replace("<RoleDescription>Player<", "<RoleDescription>NPC<"))))
            {
                CentreMouse(game);
                TestGame.Press(game, XnaKeys.Space);
                Assert.Equal("HUD", game.ScreenManager.CurrentScreen.Name);
                Assert.Equal("0.1", game.ConvoManager.CurrentConversationHub.HubName);

                DefaultModel desk = game.EnviroManager.ModelNameDictionary["Desk"];
                // Z is Action A's key, so within 250 of the desk pressing Z should activate it.
                desk.EventLogicList = new List<string> { "Event1,Distance,Near,Desk,<=,250,Action A,Activate,Desk" };
                Play(game);
                TestGame.Press(game, XnaKeys.Z);
                Assert.True(desk.Active);
            }
        }

        [Theory]
        [InlineData("Scenario1", 1)]
        [InlineData("Scenario2", 2)]
        [InlineData("Scenario3", 0)]
        [InlineData("Scenario4", 0)]
        public void ScenarioOneToFourStartTheSameNewGame(string function, int scenarioSub)
        {
            // Starts without NewGame because these selections are the Custom scenario functions
            // rather than the menu's Space.
            using (Game1 game = TestGame.Start())
            {
                game.InputManager.Player.Position = new Vector3(500, 0, 500);
                CentreMouse(game);
                // Performs the selection directly, with the same goScreen as the resumed game,
                // then one frame runs the script's first update.
                game.ScreenManager.PerformSelection(new ScreenItem { function = "Custom", CustomFunction = function, goScreen = 2 }, game);
                TestGame.Frames(game, 1);

                AssertAtTheScenarioStart(game);
                // Each scenario function leaves its own ScenarioSub: 1, 2, then 0 for Scenario3
                // and Scenario4.
                Assert.Equal(scenarioSub, game.ScenarioSub);
            }
        }

        [Fact]
        public void UnderTheFirstPersonCameraWasdMoveThePlayerAlongItsFacingAndTheMouseAndIjklTurnTheView()
        {
            using (Game1 game = NewGame())
            {
                Play(game);
                DefaultModel player = game.InputManager.Player;
                DefaultCamera camera = game.CameraManager.CurrentCamera;
                Assert.Equal(CameraType.FirstPerson, camera.CameraType);

                // straight on into the desk at the origin: the stand-in's models have no collision boxes
                Walk(game, XnaKeys.W, 50);
                // Facing −Z from (0,0,200), walking forward never changes X.
                Assert.Equal(0f, player.Position.X, 3);
                Assert.True(player.Position.Z < 50, "Z " + player.Position.Z);
                // The first-person camera sits 150 units above the player's position.
                AssertNear(player.Position + new Vector3(0, 150, 0), camera.Position);
                AssertNear(new Vector3(0, 0, -1), Look(camera));

                // the mouse 90 pixels left of the centre turns the view 90 degrees left, then goes back to the centre
                Mouse.SetPosition(game.GraphicsDevice.Viewport.Width / 2 - 90, game.GraphicsDevice.Viewport.Height / 2);
                TestGame.Frames(game, 1);
                Assert.Equal(270f, camera.Yaw);
                Assert.Equal(90f, player.Rotation.Y);
                AssertNear(new Vector3(-1, 0, 0), Look(camera));
                // The cursor is put back at the centre after the turn, so the next frame sees no
                // further movement.
                Assert.Equal(game.GraphicsDevice.Viewport.Width / 2, Mouse.GetState().X);

                // Facing −X, forward is −X, back +X, left +Z and right −Z.
                foreach (var (key, along) in new[] { (XnaKeys.W, new Vector3(-1, 0, 0)), (XnaKeys.S, new Vector3(1, 0, 0)),
                    (XnaKeys.A, new Vector3(0, 0, 1)), (XnaKeys.D, new Vector3(0, 0, -1)) })
                {
                    Vector3 from = player.Position;
                    Walk(game, key, 5);
                    // Only the direction is compared, since the distance depends on frame timing.
                    AssertNear(along, Vector3.Normalize(player.Position - from));
                }

                foreach (var (key, yaw, pitch) in new[] { (XnaKeys.J, 1, 0), (XnaKeys.L, -1, 0), (XnaKeys.I, 0, 1), (XnaKeys.K, 0, -1) })
                {
                    float fromYaw = camera.Yaw, fromPitch = camera.Pitch;
                    Walk(game, key, 3);
                    Assert.Equal(yaw, Math.Sign(camera.Yaw - fromYaw));
                    Assert.Equal(pitch, Math.Sign(camera.Pitch - fromPitch));
                }
                // The rotation still equals yaw − 180 after the keyboard turns, not only after
                // mouse turns.
                Assert.Equal(camera.Yaw - 180, player.Rotation.Y, 3);
            }
        }

        [Fact]
        public void AModelWithCollisionBoxesStopsThePlayerFromTheFrontAndFromTheSide()
        {
            using (Game1 game = NewGame())
            {
                Play(game);
                DefaultModel player = game.InputManager.Player;
                GiveBoxes(player);
                GiveBoxes(game.EnviroManager.ModelNameDictionary["Desk"]);

                // facing the desk at the origin from (0,0,200); the boxes meet when the centres are 100 apart
                Walk(game, XnaKeys.W, 50);
                Assert.Equal(0f, player.Position.X, 3);
                // The same walk without boxes ends below z 50, so a Z of at least 100 shows the
                // boxes stopped it.
                Assert.InRange(player.Position.Z, 100f, 150f);

                // the desk on the player's left
                player.Position = new Vector3(200, 0, 0);
                Walk(game, XnaKeys.A, 50);
                // Strafing along X leaves Z unchanged.
                Assert.Equal(0f, player.Position.Z, 3);
                Assert.InRange(player.Position.X, 100f, 150f);
            }
        }

        [Fact]
        public void AModelsCollisionBoxesMoveWithItInItsOwnUpdate()
        {
            using (Game1 game = TestGame.Start())
            {
                DefaultModel desk = game.EnviroManager.ModelNameDictionary["Desk"];
                GiveBoxes(desk);
                desk.Position = new Vector3(300, 0, -100);
                // Calls the model's own update directly, with a zero GameTime, without running a
                // game frame.
                desk.UpdateModel(new GameTime(), game);

                // The box is centred on the model's origin, so after the update its centre equals
                // the new position.
                Assert.Equal(desk.Position, desk.GetOOBBoxBounds()["Box"].Center);
            }
        }

        [Fact]
        public void ZAloneRunsTheDesksShippedRuleAndOnlyWithinItsDistanceOfThePlayer()
        {
            using (Game1 game = NewGame())
            {
                Play(game);
                // At z 400 the player is out of the desk rule's range, so Z should leave the
                // screen unchanged.
                game.InputManager.Player.Position = new Vector3(0, 0, 400);
                TestGame.Press(game, XnaKeys.Z);
                Assert.Equal("GamePlay", game.ScreenManager.CurrentScreen.Name);

                game.InputManager.Player.Position = new Vector3(0, 0, 200);
                TestGame.Press(game, XnaKeys.X); // the desk's rule is Action A's: another action key leaves it
                Assert.Equal("GamePlay", game.ScreenManager.CurrentScreen.Name);
                TestGame.Press(game, XnaKeys.Z);
                Assert.Equal("HUD", game.ScreenManager.CurrentScreen.Name);
                // The shipped rule opens conversation IT.10 at hub 10.1.
                Assert.Equal("IT.10", game.ConvoManager.CurrentConversation.ConvoName);
                Assert.Equal("10.1", game.ConvoManager.CurrentConversationHub.HubName);
            }
        }

        [Fact]
        public void EachFormOfEventRuleRunsOnItsActionKeyOrByItself()
        {
            using (Game1 game = NewGame())
            {
                DefaultModel desk = game.EnviroManager.ModelNameDictionary["Desk"];
                DefaultModel player = game.InputManager.Player;
                // Replaces the desk's rules with one rule, returns to play, then presses the key
                // if one is given; a null key tests a rule that runs by itself.
                Action<string, XnaKeys?> run = (rule, key) =>
                {
                    desk.EventLogicList = new List<string> { rule };
                    Play(game);
                    if (key.HasValue) TestGame.Press(game, key.Value);
                };

                // An Auto rule needs no key: it fires during Play's single frame.
                run("Main1,Distance,Player,<=,250,Auto,GoScreen,Options,null,null,null,null,null,null,null,null,null,Go", null);
                Assert.Equal("Options", game.ScreenManager.CurrentScreen.Name);

                // The player is still at (0,0,200), 200 units from the desk, inside the rule's
                // 250.
                run("Event1,Distance,Near,Player,<=,250,Action A,Activate,Desk", XnaKeys.Z);
                Assert.True(desk.Active);

                run("Event1,Distance,Near,Player,<=,250,Action B,GoConvoHub,IT.10,10.1", XnaKeys.X);
                Assert.Equal("HUD", game.ScreenManager.CurrentScreen.Name);
                Assert.Equal("10.1", game.ConvoManager.CurrentConversationHub.HubName);

                // rules naming a model or hub that is not there: the others still run, and an unknown hub loads the conversation's first
                desk.EventLogicList = new List<string> { "Event1,Distance,Near,Nobody,<=,250,Action B,Activate,Desk",
                    "Event1,Distance,Near,Player,<=,250,Action A,Activate,Nobody", "Event1,Distance,Near,Player,<=,250,Action B,GoConvoHub,IT.1,Nowhere" };
                Play(game);
                // Z is held around the X press, so the Action A and Action B rules are both tried
                // in the same frames.
                TestGame.Press(game, XnaKeys.X, XnaKeys.Z);
                Assert.Equal("HUD", game.ScreenManager.CurrentScreen.Name);
                Assert.Equal("IT.1/1.1", game.ConvoManager.CurrentConversation.ConvoName + "/" + game.ConvoManager.CurrentConversationHub.HubName);

                // a second environment, and camera IDs that no longer run 0..n-1 (as after the camera author removes one)
                DummyEnvironment hall = new DummyEnvironment { Name = "Hall", ID = 1, EnviroModels = new List<DefaultModel> { player } };
                // Added to both dictionaries so Hall is found by ID and by name.
                game.EnviroManager.EnviroIdDictionary.Add(hall.ID, hall);
                game.EnviroManager.EnviroNameDictionary.Add(hall.Name, hall);
                game.CameraManager.CameraIdDictionary.Remove(2);
                // The assertions below read this rule's fields back: environment Hall, camera
                // BrateVel3, position (300,0,0) and rotation 90.
                run("Main1,Distance,Player,<=,250,ActionA,GoEnviro,null,null,Hall,BrateVel3,300,0,0,null,90,null,Go", XnaKeys.Z);
                Assert.Same(hall, game.EnviroManager.CurrentEnvironment);
                Assert.Equal("BrateVel3", game.CameraManager.CurrentCamera.Name);
                Assert.Equal(new Vector3(300, 0, 0), player.Position);
                Assert.Equal(90f, player.Rotation.Y);
            }
        }

        [Fact]
        public void EachScreensCameraBecomesCurrentAndEachCameraKindLooksAsItsCodeSetsOut()
        {
            using (Game1 game = TestGame.Start())
            {
                Func<string, DefaultCamera> camera = name => game.CameraManager.CameraNameDictionary[name];
                DummyScreen entry = game.ScreenManager.CurrentScreen;
                // Each screen made current in turn must bring the camera named by its
                // DefaultCameraID.
                foreach (DummyScreen screen in game.ScreenManager.ScreenIdDictionary.Values.ToList())
                {
                    game.ScreenManager.CurrentScreen = screen;
                    Assert.Same(game.CameraManager.CameraIdDictionary[screen.DefaultCameraID], game.CameraManager.CurrentCamera);
                }
                // Restores the entry screen so later frames run with it current.
                game.ScreenManager.CurrentScreen = entry;

                // the free camera turns by the cursor's movement since it was set up (as the manager does at load)
                CentreMouse(game);
                FreeCamera free = (FreeCamera)camera("FreeCamera");
                free.InitialiseCamera();
                game.CameraManager.CurrentCamera = free;
                TestGame.Frames(game, 1);
                // The cursor has not moved since InitialiseCamera, so the free camera still looks
                // along −Z.
                AssertNear(new Vector3(0, 0, -1), Look(free));
                Walk(game, XnaKeys.W, 5);
                Assert.True(free.Position.Z < 600);
                AssertNear(new Vector3(0, 0, -1), Look(free));

                // Set before the loop so the FirstPerson and FollowCamera looks are checked at yaw
                // 90, towards +X.
                camera("FirstPerson").Yaw = 90;
                camera("FirstPerson").Pitch = 45;
                // Each expected look is the normalized offset from that camera to what it faces.
                foreach (var (name, look) in new[] {
                    ("DefaultCamera", Vector3.Normalize(new Vector3(0, -300, -600))),
                    ("BrateVel1", Vector3.Normalize(new Vector3(250, -100, -300))),
                    ("OrbitCamera", Vector3.Normalize(new Vector3(-400, -300, -400))),
                    ("FirstPerson", new Vector3(1, 0, 0)),
                    ("FollowCamera", new Vector3(1, 0, 0)) })
                {
                    game.CameraManager.CurrentCamera = camera(name);
                    // One frame lets the newly current camera recompute its view before it is
                    // read.
                    TestGame.Frames(game, 1);
                    AssertNear(look, Look(camera(name)));
                }
                // behind the player the first-person camera turned to face +X
                AssertNear(game.InputManager.Player.Position + new Vector3(-100, 0, 0), camera("FollowCamera").Position);

                // an orbit camera made with only a position and what it orbits looks at it, and gives a cursor ray
                OrbitCamera orbit = new OrbitCamera(game, new Vector3(400, 300, 400), Vector3.Zero);
                orbit.InitialiseCamera();
                // Update builds View and Projection before they are read below.
                orbit.Update(new GameTime());
                orbit.MousePosition = new Vector2(game.GraphicsDevice.Viewport.Width / 2, game.GraphicsDevice.Viewport.Height / 2);
                AssertNear(Vector3.Normalize(new Vector3(-400, -300, -400)), Look(orbit));
                // The view matrix's second column is the camera's up axis; (−3, 8, −3) is at right
                // angles to the look, since −3 × −400 + 8 × −300 + −3 × −400 = 0.
                AssertNear(Vector3.Normalize(new Vector3(-3, 8, -3)), new Vector3(orbit.View.M12, orbit.View.M22, orbit.View.M32));
                // A cursor at the screen centre gives a ray straight along the look direction.
                AssertNear(Look(orbit), orbit.CalculateCursorRay(orbit.Projection, orbit.View).Direction);
            }
        }
    }
}
