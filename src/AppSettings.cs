/*
 * Holds the application's user options together with a screen resolution, and the constructor
 * supplies every starting value before anything else assigns them. Everything is public and
 * read-write, and the constructor takes no parameters.
 */
using Microsoft.Xna.Framework;
using System.Xml.Serialization;

namespace XNA_Engine_5_0_0
{
    public class AppSettings
    {
        public bool HasRunOnce
        {
            get;
            set;
        }

        public bool IsFullScreen
        {
            get;
            set;
        }

        public bool EnableMusic
        {
            get;
            set;
        }

        public bool EnableSfx
        {
            get;
            set;
        }

        public bool ShowMouse
        {
            get;
            set;
        }

        public bool TTS
        {
            get;
            set;
        }

        public int ScenarioID
        {
            get;
            set;
        }

        public int ScenarioSub
        {
            get;
            set;
        }

        public int ScenarioLng
        {
            get;
            set;
        }

        public string Language
        {
            get;
            set;
        }

        /// <summary>
        /// A public field, unlike the other members, which are auto-properties.
        /// </summary>
        public Vector2 Resolution;

        public AppSettings()
        {
            HasRunOnce = false;
            EnableMusic = false;
            EnableSfx = false;
            ShowMouse = true;
            TTS = false;
            // The scenario ID starts at 1, while its sub and language values start at 0.
            ScenarioID = 1;
            ScenarioLng = 0;
            ScenarioSub = 0;
            Language = "DF";
            // Defaults to an 800 by 480 window rather than full screen.
            Resolution = new Vector2(800, 480);
            IsFullScreen = false;

        }
    }
}
