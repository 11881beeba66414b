/*
 * Starts a Game1 in its own temporary folder and drives it frame by frame from tests. Start copies
 * the Xml tree found beside the test assembly, points XDG_CONFIG_HOME at a not-yet-created store
 * subfolder, makes the folder current and lets the caller edit the copied data before the game is
 * built, shown and run for three frames. Keys reach the game through the form's protected
 * OnKeyDown and OnKeyUp, with frames run between press and release so updates see each state.
 * Folder, the current directory and the environment variable are process-wide, so the assembly
 * disables parallel tests.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using XnaKeys = Microsoft.Xna.Framework.Input.Keys;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XNA_Engine_5_0_0.Tests
{
    /// <summary>Runs Game1 as Program does, in a fresh folder holding a copy of the shipped data and an empty settings store.</summary>
    public static class TestGame
    {
        /// <summary>
        /// Overwritten by every Start, so it only ever names the latest game's folder.
        /// </summary>
        public static string Folder;

        public static Game1 Start(Action<string> prepare = null)
        {
            // A fresh GUID per call keeps every copy apart, since File.Copy in Copy throws on an
            // existing file.
            Folder = Path.Combine(Path.GetTempPath(), "xna-engine-test-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xml"), Path.Combine(Folder, "Xml"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "store"));
            Directory.SetCurrentDirectory(Folder);
            // Runs before the game exists, so edits to the copied files are what the new game
            // finds.
            if (prepare != null) prepare(Folder);

            Game1 game = new Game1();
            Window(game).Show();
            Frames(game, 3);
            return game;
        }

        public static Form Window(Game1 game)
        {
            // The cast throws if the window handle does not belong to a WinForms Form.
            return (Form)Control.FromHandle(game.Window.Handle);
        }

        public static void Frames(Game1 game, int count)
        {
            for (int i = 0; i < count; i++)
            {
                // Pumps queued window messages, such as mouse moves, before each frame reads
                // input.
                Application.DoEvents();
                game.RunOneFrame();
            }
        }

        /// <summary>A key pressed in the game window for one frame, then released for one.</summary>
        public static void Press(Game1 game, XnaKeys key, XnaKeys? held = null)
        {
            Form window = Window(game);
            // The held key goes down first and up last, so it spans the whole press.
            if (held.HasValue) Raise(window, "OnKeyDown", held.Value);
            Raise(window, "OnKeyDown", key);
            Frames(game, 1);
            Raise(window, "OnKeyUp", key);
            if (held.HasValue) Raise(window, "OnKeyUp", held.Value);
            Frames(game, 1);
        }

        public static void Hold(Game1 game, XnaKeys key, int frames)
        {
            Raise(Window(game), "OnKeyDown", key);
            Frames(game, frames);
            Raise(Window(game), "OnKeyUp", key);
        }

        private static void Raise(Form window, string handler, XnaKeys key)
        {
            // XNA and WinForms key values both follow Windows virtual-key codes, so a cast maps
            // them; LeftShift becomes the generic ShiftKey code a form receives for shift.
            Keys code = key == XnaKeys.LeftShift ? Keys.ShiftKey : (Keys)(int)key;
            // Found on Control but invoked on the window, so the call reaches the form's own
            // override.
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(window, new object[] { new KeyEventArgs(code) });
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from)) Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }
}
