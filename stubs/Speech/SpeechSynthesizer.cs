// Stand-in for System.Speech.Synthesis (Windows speech; Mono has none, and a voice is a device).
// No audio: each prompt given to SpeakAsync raises SpeakCompleted once, marked cancelled when cancelled.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace System.Speech.Synthesis
{
    public class Prompt
    {
        internal Prompt(string text) { Text = text; }
        internal string Text { get; private set; }
        public bool IsCompleted { get; internal set; }
    }

    public class SpeakCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal SpeakCompletedEventArgs(Prompt prompt, bool cancelled) : base(null, cancelled, null) { Prompt = prompt; }
        public Prompt Prompt { get; private set; }
    }

    public sealed class SpeechSynthesizer
    {
        private readonly List<Prompt> queue = new List<Prompt>();
        private readonly SynchronizationContext context = SynchronizationContext.Current;

        public event EventHandler<SpeakCompletedEventArgs> SpeakCompleted;

        public Prompt SpeakAsync(string textToSpeak)
        {
            if (textToSpeak == null) throw new ArgumentNullException("textToSpeak");
            Prompt prompt = new Prompt(textToSpeak);
            lock (queue) queue.Add(prompt);
            // The prompt completes as soon as the posted callback runs, with no speaking time,
            // whereas the real synthesizer completes a prompt only after it has been spoken.
            Post(delegate { Complete(prompt, false); });
            return prompt;
        }

        public void SpeakAsyncCancelAll()
        {
            List<Prompt> pending;
            lock (queue) { pending = new List<Prompt>(queue); queue.Clear(); }
            foreach (Prompt prompt in pending) Complete(prompt, true);
        }

        private void Complete(Prompt prompt, bool cancelled)
        {
            lock (queue)
            {
                if (prompt.IsCompleted) return;
                prompt.IsCompleted = true;
                queue.Remove(prompt);
            }
            EventHandler<SpeakCompletedEventArgs> handler = SpeakCompleted;
            if (handler != null) handler(this, new SpeakCompletedEventArgs(prompt, cancelled));
        }

        private void Post(SendOrPostCallback callback)
        {
            if (context != null) context.Post(callback, null);
            else ThreadPool.QueueUserWorkItem(delegate { callback(null); });
        }
    }
}
