using System;
using Microsoft.Xna.Framework;

namespace XNA_Engine_5_0_0
{
    /// <summary>
    /// Applies and saves the shell settings: resolution, full screen, mouse and text to speech
    /// </summary>
    public class ShellTools
    {
        public static void UpdateResolution(Game1 game)
        {
            // The float resolution is truncated to whole pixels.
            game.graphics.PreferredBackBufferWidth = (int)game.settings.Resolution.X;
            game.graphics.PreferredBackBufferHeight = (int)game.settings.Resolution.Y;
            game.graphics.ApplyChanges();
        }

        public static void UpdateResolution(Game1 game, string resolution)
        {
            // "1280x720" gives 1280 by 720. Non-numeric parts throw FormatException, and a string
            // without 'x' throws IndexOutOfRangeException. The new size is applied before it is
            // saved.
            string[] size = resolution.Split('x');
            game.settings.Resolution = new Vector2(int.Parse(size[0]), int.Parse(size[1]));
            UpdateResolution(game);
            SaveAppSettings(game);
        }

        public static void UpdateMouseVisibility(Game1 game)
        {
            game.IsMouseVisible = game.settings.ShowMouse;
        }

        public static void ToggleFullScreen(Game1 game)
        {
            ToggleFullScreen(game, true);
        }

        /// <summary>
        /// Flips the saved full screen setting when toggle is set, then applies the setting
        /// </summary>
        public static void ToggleFullScreen(Game1 game, bool toggle)
        {
            // With toggle false, the stored setting is reapplied without changing or saving it.
            if (toggle)
            {
                game.settings.IsFullScreen = !game.settings.IsFullScreen;
                SaveAppSettings(game);
            }
            game.graphics.IsFullScreen = game.settings.IsFullScreen;
            game.graphics.ApplyChanges();
        }

        public static void SaveAppSettings(Game1 game)
        {
            DataManager.SaveAppSettings(game);
        }

        public static void ToggleTextToSpeech(Game1 game)
        {
            game.TTS = !game.TTS;
            // The setting mirrors the flag so the saved value matches. Queued speech is cancelled
            // only when speech is turned off and a manager exists.
            game.settings.TTS = game.TTS;
            SaveAppSettings(game);
            if (!game.TTS && game.TTSManager != null) game.TTSManager.Reader.SpeakAsyncCancelAll();
        }
    }
}
