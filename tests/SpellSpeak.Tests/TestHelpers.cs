using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SpellSpeak;
using SpellSpeak.Interfaces;
using SpellSpeak.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpellSpeak.Tests
{
    /// <summary>
    /// The program's surroundings for the tests: its working folder, a settings folder of its own,
    /// a voice typed through standard input, the keys and speech read from standard output, and
    /// one thread for every window.
    /// </summary>
    public static class Env
    {
        static readonly BlockingCollection<string> _voice = new BlockingCollection<string>();
        static readonly StringWriter _output = new StringWriter();
        static readonly BlockingCollection<Action> _ui = new BlockingCollection<Action>();

        public static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "SpellSpeakTests" + Guid.NewGuid().ToString("N"));
        public static string SettingsFile => Path.Combine(DataFolder, "SpellSpeak", "SpellSpeak.dat");

        static Env()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataFolder);
            Console.SetIn(new VoiceReader());
            Console.SetOut(_output);
            new Thread(() => { foreach (var a in _ui.GetConsumingEnumerable()) a(); }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Resets the settings the tests rely on and clears what was written. The test runner's
        /// synchronization context is dropped, so the voice is heard on the reading thread, in
        /// order, as in a program without windows.
        /// </summary>
        public static void Reset()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            Settings.Instance.UseTTS = true;
            Settings.Instance.TellMe = true;
            Settings.Instance.TTSName = null;
            Settings.Instance.AutoSave = false;
            Settings.Instance.AutoAHK = false;
            Settings.Instance.AutoListen = false;
            Settings.Instance.LastLoaded = string.Empty;
            lock (Console.Out) _output.GetStringBuilder().Clear();
        }

        /// <summary>
        /// Console.Out wraps the writer and locks itself on each write, so readers take that lock.
        /// </summary>
        public static string Output
        {
            get { lock (Console.Out) return _output.ToString(); }
        }

        public static void Say(params string[] lines)
        {
            foreach (var l in lines) _voice.Add(l);
        }

        public static string TempFile(string content = null)
        {
            string f = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".map");
            if (content != null) File.WriteAllText(f, content);
            return f;
        }

        /// <summary>
        /// Runs the action on the windows' thread and waits for it.
        /// </summary>
        public static void Ui(Action action)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                _ui.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    finally
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (error != null) throw new Exception("On the windows' thread", error);
        }

        /// <summary>
        /// Waits for the condition, pumping window messages when called on the windows' thread.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int ms = 3000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Acts on the next form of type T that shows, as a person would on a modal dialog.
        /// </summary>
        public static void OnShown<T>(Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (form != null)
                {
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        class VoiceReader : TextReader
        {
            public override string ReadLine() => _voice.Take();
        }
    }

    /// <summary>
    /// Records what the engine reports, in place of the main window.
    /// </summary>
    public class Monitor : IMonitor
    {
        public readonly List<string> Reports = new List<string>();
        public string Status;
        public bool Casting = true;

        public void Report(string phrase, string fnKey = null, string numKey = null)
        {
            lock (Reports) Reports.Add($"{phrase}|{fnKey}|{numKey}");
        }

        public void SetStatus(string status) => Status = status;
        public void SetCasting(bool bEnabled) => Casting = bEnabled;

        public bool Saw(string report) => Env.WaitFor(() => { lock (Reports) return Reports.Contains(report); });
    }

    /// <summary>
    /// A main window without controls, for the jobs whose file dialogs a test cannot answer.
    /// </summary>
    public class FakeMainView : Monitor, IfrmMain
    {
        public event EventHandler<FormClosingEventArgs> MainClosing;
        public event EventHandler MainShown;
        public event EventHandler NewFile;
        public event EventHandler<StringEventArgs> OpenFile;
        public event EventHandler<StringEventArgs> SaveAs;
        public event EventHandler SaveFile;
        public event EventHandler<BoolEventArgs> ListenChanged;
        public event EventHandler<GridEventArgs> FocusChanged;
#pragma warning disable CS0067 // the tests that show the dialogs use the real window
        public event EventHandler ShowSpells;
        public event EventHandler ShowKeybinds;
        public event EventHandler ShowSettings;
#pragma warning restore CS0067

        public readonly Dictionary<int, string> Cells = new Dictionary<int, string>();
        public readonly List<string> Notes = new List<string>();

        public Point Location { get; set; }
        public bool Dirty { get; set; }
        public string Title { get; set; } = string.Empty;
        public int CurrentSet => 1;
        public int CurrentSlot => 1;
        public string CurrentSpell { get; set; }
        public bool FocusFrame { get; set; }

        public void ClearSpells() => Cells.Clear();
        public void Listen(bool bListen) => ListenChanged?.Invoke(this, new BoolEventArgs(bListen));
        public string GetSpell(int set, int slot) => Cells.TryGetValue(set * 10 + slot, out var s) ? s : string.Empty;
        public void SetSpell(int set, int slot, string content) => Cells[set * 10 + slot] = content;
        public void Notify(string message) => Notes.Add(message);
        public void SetPhrase(string phrase) { }
        public void SetSent(string sent) { }

        public void Shown() => MainShown?.Invoke(this, EventArgs.Empty);
        public void Closing() => MainClosing?.Invoke(this, new FormClosingEventArgs(CloseReason.UserClosing, false));
        public void New() => NewFile?.Invoke(this, EventArgs.Empty);
        public void Open(string file) => OpenFile?.Invoke(this, new StringEventArgs(file));
        public void Save() => SaveFile?.Invoke(this, EventArgs.Empty);
        public void SaveTo(string file) => SaveAs?.Invoke(this, new StringEventArgs(file));
        public void Edit(int set, int slot, string spell) => FocusChanged?.Invoke(this, new GridEventArgs(set, slot, spell));
    }
}
