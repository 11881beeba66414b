namespace XNA_Engine_5_0_0
{
    using System;
    using System.Diagnostics;
    using System.Speech.Synthesis;

    /// <summary>
    /// Holds the text to speech reader that the screens and conversations speak through
    /// </summary>
    public class TTSManager
    {
        public SpeechSynthesizer Reader;
        private Game1 Game;

        public TTSManager(Game1 Game)
        {
            this.Game = Game;
            Reader = new SpeechSynthesizer();
        }

        public void PlayTextToSpeech(string text)
        {
            try
            {
                Reader.SpeakAsync(text);
            }
            catch (Exception e)
            {
                Debug.WriteLine("TTS Error: " + e.Message.ToString());
            }
        }
    }
}
