// Stand-in for the Windows speech engine (System.Speech), which Mono lacks. The microphone is
// the program's standard input: each line typed is matched against the loaded grammars' phrases.
// The voice is standard output: each spoken text is written as one line naming the voice, volume
// and rate.
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace System.Speech.Recognition
{
    /// <summary>
    /// System.Speech also defines Single, for recognition that stops after one result; this stub
    /// has only Multiple.
    /// </summary>
    public enum RecognizeMode
    {
        Multiple
    }

    public class Choices
    {
        internal List<string> Phrases { get; } = new List<string>();

        public void Add(params string[] phrases)
        {
            Phrases.AddRange(phrases);
        }
    }

    public class GrammarBuilder
    {
        internal List<string> Phrases { get; }

        public GrammarBuilder(Choices alternateChoices)
        {
            Phrases = new List<string>(alternateChoices.Phrases);
        }
    }

    public class Grammar
    {
        internal List<string> Phrases { get; }

        public Grammar(GrammarBuilder builder)
        {
            Phrases = new List<string>(builder.Phrases);
        }
    }

    public class RecognitionResult
    {
        public string Text { get; }

        internal RecognitionResult(string text)
        {
            Text = text;
        }
    }

    public class SpeechDetectedEventArgs : EventArgs
    {
    }

    public class SpeechRecognizedEventArgs : EventArgs
    {
        public RecognitionResult Result { get; }

        internal SpeechRecognizedEventArgs(RecognitionResult result)
        {
            Result = result;
        }
    }

    public class RecognizeCompletedEventArgs : EventArgs
    {
    }

    public class SpeechRecognitionEngine : IDisposable
    {
        // One reader of standard input serves every engine of the run, so a line typed while
        // recognition restarts waits here for the next engine that listens.
        private static readonly BlockingCollection<string> _lines = new BlockingCollection<string>();
        private static Thread _reader;

        private readonly List<Grammar> _grammars = new List<Grammar>();
        private bool _input;
        private CancellationTokenSource _cancel;
        private SynchronizationContext _context;

        public event EventHandler<SpeechDetectedEventArgs> SpeechDetected;
        public event EventHandler<SpeechRecognizedEventArgs> SpeechRecognized;
        public event EventHandler<RecognizeCompletedEventArgs> RecognizeCompleted;

        /// <summary>
        /// Stored but never read here, whereas the Windows engine waits this long after speech ends
        /// before finalizing a result.
        /// </summary>
        public TimeSpan EndSilenceTimeout { get; set; }

        public void LoadGrammar(Grammar grammar)
        {
            lock (_grammars)
            {
                _grammars.Add(grammar);
            }
        }

        public void UnloadAllGrammars()
        {
            lock (_grammars)
            {
                _grammars.Clear();
            }
        }

        public void SetInputToDefaultAudioDevice()
        {
            _input = true;
            lock (_lines)
            {
                if (_reader == null)
                {
                    _reader = new Thread(ReadInput) { IsBackground = true, Name = "Speech input" };
                    _reader.Start();
                }
            }
        }

        public void SetInputToNull()
        {
            RecognizeAsyncCancel();
            _input = false;
        }

        /// <summary>
        /// The mode is ignored: recognition always goes on until cancelled, as Multiple does in
        /// System.Speech.
        /// </summary>
        public void RecognizeAsync(RecognizeMode mode)
        {
            if (!_input)
            {
                throw new InvalidOperationException("The recognizer has no input.");
            }
            if (_cancel != null)
            {
                return;
            }
            _context = SynchronizationContext.Current;
            _cancel = new CancellationTokenSource();
            var token = _cancel.Token;
            Task.Run(() => Recognize(token));
        }

        public void RecognizeAsyncCancel()
        {
            var cancel = Interlocked.Exchange(ref _cancel, null);
            cancel?.Cancel();
        }

        public void Dispose()
        {
            SpeechDetected = null;
            SpeechRecognized = null;
            RecognizeCompleted = null;
            RecognizeAsyncCancel();
        }

        private static void ReadInput()
        {
            while (true)
            {
                // Console.In is read afresh after its end, so a reader set later by Console.SetIn
                // is followed.
                string line = Console.In.ReadLine();
                if (line == null)
                {
                    Thread.Sleep(50);
                }
                else
                {
                    _lines.Add(line);
                }
            }
        }

        private void Recognize(CancellationToken token)
        {
            try
            {
                while (true)
                {
                    string line = _lines.Take(token);
                    string phrase;
                    lock (_grammars)
                    {
                        phrase = _grammars.SelectMany(g => g.Phrases).FirstOrDefault(p =>
                            string.Equals(p, line.Trim(), StringComparison.OrdinalIgnoreCase));
                    }
                    // SpeechDetected is raised only for a line that matches a phrase, whereas
                    // System.Speech raises it on any detected speech, recognized or not.
                    if (phrase != null)
                    {
                        Raise(() => SpeechDetected?.Invoke(this, new SpeechDetectedEventArgs()));
                        Raise(() => SpeechRecognized?.Invoke(this,
                            new SpeechRecognizedEventArgs(new RecognitionResult(phrase))));
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
            Raise(() => RecognizeCompleted?.Invoke(this, new RecognizeCompletedEventArgs()));
        }

        // Raises an event on the thread that started recognition, as the Windows engine does.
        private void Raise(Action raise)
        {
            if (_context != null)
            {
                _context.Post(_ => raise(), null);
            }
            else
            {
                raise();
            }
        }
    }
}

namespace System.Speech.Synthesis
{
    public class VoiceInfo
    {
        public string Name { get; }

        internal VoiceInfo(string name)
        {
            Name = name;
        }
    }

    public class InstalledVoice
    {
        public VoiceInfo VoiceInfo { get; }

        // The stand-in's voices are never disabled.
        public bool Enabled { get; } = true;

        internal InstalledVoice(string name)
        {
            VoiceInfo = new VoiceInfo(name);
        }
    }

    public class SpeechSynthesizer : IDisposable
    {
        private static readonly string[] _voices = { "Stand-in Voice One", "Stand-in Voice Two" };

        private int _volume = 100;
        private int _rate;
        private string _voice = _voices[0];

        public int Volume
        {
            get { return _volume; }
            set
            {
                if (value < 0 || value > 100)
                {
                    throw new ArgumentOutOfRangeException(nameof(Volume));
                }
                _volume = value;
            }
        }

        public int Rate
        {
            get { return _rate; }
            set
            {
                if (value < -10 || value > 10)
                {
                    throw new ArgumentOutOfRangeException(nameof(Rate));
                }
                _rate = value;
            }
        }

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            return _voices.Select(v => new InstalledVoice(v)).ToList().AsReadOnly();
        }

        public void SelectVoice(string name)
        {
            if (!_voices.Contains(name))
            {
                throw new ArgumentException($"Voice '{name}' is not installed.", nameof(name));
            }
            _voice = name;
        }

        public void Speak(string textToSpeak)
        {
            Console.WriteLine($"speak [{_voice}, volume {_volume}, rate {_rate}]: {textToSpeak}");
        }

        /// <summary>
        /// Speaks synchronously and returns nothing here; in System.Speech SpeakAsync returns a
        /// Prompt at once and speaks in the background.
        /// </summary>
        public void SpeakAsync(string textToSpeak)
        {
            Speak(textToSpeak);
        }

        /// <summary>
        /// Empty in this stub, since no speech is ever queued; System.Speech cancels queued
        /// asynchronous speech.
        /// </summary>
        public void SpeakAsyncCancelAll()
        {
        }

        public void Dispose()
        {
        }
    }
}
