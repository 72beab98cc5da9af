/*
 * Turns recognised speech into simulated key presses for casting spells. It loads spell phrases
 * and keybinds from one text file, and set and slot assignments from another. From these it builds
 * a single speech grammar. A recognised spell presses a function key for its set and a number key
 * for its slot, a keybind presses its key, and the shield phrase holds its key down until a
 * one-shot timer releases it. The "Change Spells" command starts a spoken dialogue that queues
 * changes in _pendingChanges; "Commit Changes" hands them to SpellSet subscribers and rebuilds the
 * grammar. Run must come before any recognition, because it creates the recognizer and synthesizer
 * that Stop disposes.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Speech.Recognition;
using System.Speech.Synthesis;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Timers;
using SpellSpeak.Interfaces;
using SpellSpeak.ViewModels;
using WindowsInput;
using WindowsInput.Native;


namespace SpellSpeak.Models
{
	public class SpellSpeaker
	{
		#region Attributes
		protected SpeechRecognitionEngine _recognizer;
		protected InputSimulator _sim;
		protected SpeechSynthesizer _synth;

		protected IMonitor _monitor;

		protected List<Spell> _spells;
		protected List<Spell> _app;
		protected List<Keybind> _keybinds;

		/// <summary>
		/// Holds the assigned spell phrase for each set and slot key; BuildGrammar decodes these
		/// keys into the zero-based Set and Slot of each CommandItem, and SaveUserMaps writes each
		/// key back as a two-digit number.
		/// </summary>
		protected Dictionary<int, string> _spellMap;
		/// <summary>
		/// Keyed by phrase, and every shown writer uses the Keybind's own Phrase as the key, so
		/// HandleSpeechRecognized can look up a recognised keybind phrase here to get its display
		/// text.
		/// </summary>
		protected Dictionary<string, Keybind> _keyMap;
		protected Keybind _shield;

		/// <summary>
		/// Maps each recognised phrase to its action. BuildGrammar rebuilds it and SetSpell patches
		/// it in place; Set and Slot are zero-based indexes into _fKeys and _numKeys, with -1
		/// meaning not in any set.
		/// </summary>
		protected Dictionary<string, CommandItem> _commandSet;

		/// <summary>
		/// These become Command entries in the grammar. Outside a change dialogue, the number words
		/// match no Command branch in HandleSpeechRecognized and do nothing; inside one, they reach
		/// ChangeSpell.
		/// </summary>
		protected readonly string[] _appPhrases = 
		{
			"Change Spells",
			"Commit Changes",
			"Cancel",
			"Wand Away",
			"Use Wand",
			"List One",
			"List Two",
			"List Three",
			"List Four",
			"Zero", "One", "Two", "Three", "Four",
			"Five", "Six", "Seven", "Eight", "Nine"
		};

		protected SpellsViewModel _vmSpells;
		protected KeybindsViewModel _vmKeybinds;

		protected string _err;
		protected bool _dirty;
		/// <summary>
		/// When false, spells and keybinds are still reported to the monitor but no keys are sent,
		/// and the shield phrase does nothing at all.
		/// </summary>
		protected bool _casting;
		/// <summary>
		/// RecognizeCompleted sets this and SpeechDetected clears it; CommitChanges polls it to
		/// learn when a cancel has finished.
		/// </summary>
		protected bool _recognizeComplete;

		protected Timer _timer;

		/// <summary>
		/// A spell's set picks the function key and its slot picks the number key, so only four
		/// sets and four slots can be pressed.
		/// </summary>
		protected VirtualKeyCode[] _fKeys = { VirtualKeyCode.F1, VirtualKeyCode.F2, VirtualKeyCode.F3, VirtualKeyCode.F4 };
		protected VirtualKeyCode[] _numKeys = { VirtualKeyCode.VK_1, VirtualKeyCode.VK_2, VirtualKeyCode.VK_3, VirtualKeyCode.VK_4 };
		protected VirtualKeyCode _lShift = VirtualKeyCode.LSHIFT;

		protected string[] _fKeyDisplay = { "F1", "F2", "F3", "F4" };
		protected string[] _numKeyDisplay = { "1", "2", "3", "4" };

		/// <summary>
		/// NewFile places these in set one, under keys 11 to 14.
		/// </summary>
		protected string[] _firstFour = { "Lumos", "Levioso", "Reparo", "Accio" };
		#endregion

		#region Properties
		public bool Running { get; protected set; }
		/// <summary>
		/// Reading the error also clears it, so a second read returns an empty string.
		/// </summary>
		public string Error { get { string e = _err; _err = string.Empty; return e; } }
		/// <summary>
		/// DirtyChanged is raised only when the value actually changes, not on every assignment.
		/// </summary>
		public bool Dirty
		{
			get { return _dirty; }
			protected set
			{ 
				if (_dirty != value)
				{
					_dirty = value;
					DirtyChanged?.Invoke(this, 
						new BoolEventArgs(_dirty));
				}
			}
		}
		/// <summary>
		/// Non-null while a change dialogue is active; during that time HandleSpeechRecognized
		/// sends every recognised phrase to ChangeSpell.
		/// </summary>
		protected SetSpellState _setSpell;
		protected List<ChangeItem> _pendingChanges;
		#endregion

		#region Events
		public event EventHandler<StringEventArgs> SpellSelected;
		public event EventHandler SpellViewClosed;
		public event EventHandler<BoolEventArgs> DirtyChanged;
        public event EventHandler<ChangeEventArgs> SpellSet;
        public event EventHandler ChangesCommitted;
		#endregion

		#region Constructor
		/// <summary>
		/// The monitor is optional and every use of it is null-checked. AutoReset is false, so each
		/// timer Start produces exactly one shield key release.
		/// </summary>
		public SpellSpeaker(IMonitor monitor = null)
		{
			_dirty = false;
			_casting = true;

			_err = string.Empty;
			_spells = new List<Spell>();
			_app = new List<Spell>();

			_shield = new Keybind("Protego", VirtualKeyCode.VK_Q, 1.0);

			_keybinds = new List<Keybind>();
			_spellMap = new Dictionary<int, string>();
			_keyMap = new Dictionary<string, Keybind>();
			_commandSet = new Dictionary<string, CommandItem>();

			_timer = new Timer();
			_timer.AutoReset = false;
			_timer.Elapsed += HandleTimerElapsed;

			_sim = new InputSimulator();
			_monitor = monitor;

			_pendingChanges = new List<ChangeItem>();
		}
		#endregion

		#region Public Interface
        // Create a brand new maps file
		public void NewFile()
		{
			_spellMap.Clear();
			_keyMap.Clear();

			_keybinds.ForEach(kb =>
			{
				_keyMap.Add(kb.Phrase, 
					new Keybind(kb.Phrase, kb.KeyVal));
			});

			_shield = new Keybind("Protego", VirtualKeyCode.VK_Q, 1.0);

            // Spell set one
			for (int i = 0; i < 4; ++i)
			{
                _spellMap.Add(i + 11, _firstFour[i]);
			}

			Dirty = true;
		}

		/// <summary>
		/// Each line is tested as a section header, then a keybind, then a bare spell phrase.
		/// Spells under [Application] go to _app; spells under any other header go to _spells
		/// tagged with that header. Keybind lines are accepted in any section. The first line that
		/// matches nothing, including a blank line, stops loading: _err is set and false is
		/// returned, leaving the lists partly filled.
		/// </summary>
		public bool LoadSpells(StreamReader rdr)
		{
			_spells.Clear();
			_keybinds.Clear();
			_app.Clear();

			string section = string.Empty;
			int line = 1;

			while (!rdr.EndOfStream)
			{
				string txt = rdr.ReadLine();

				if (_rxHead.IsMatch(txt))
				{
					Match m = _rxHead.Match(txt);
					section = m.Groups[1].Value;
				}
				else if (_rxKeybind.IsMatch(txt))
				{
					Match kb = _rxKeybind.Match(txt);
					_keybinds.Add(new Keybind(kb.Groups[1].Value, Convert.ToInt16(kb.Groups[2].Value)));
				}
				else if (_rxSpell.IsMatch(txt))
				{
					Match sp = _rxSpell.Match(txt);
                    if(section == "Application")
                    {
                        _app.Add(new Spell(section, sp.Groups[1].Value));
                    }
                    else
                    {
                        _spells.Add(new Spell(section, sp.Groups[1].Value));
                    }
				}
				else
				{
					_err = $"Invalid text encountered at line {line}";
					return false;
				}
				++line;
			}
			return true;
		}

		/// <summary>
		/// Map lines count only under [Spells] and shield lines only under [Shield], while keybind
		/// lines are accepted anywhere. As in LoadSpells, the first unreadable line sets _err and
		/// returns false. A repeated set and slot, or a repeated keybind phrase, makes
		/// Dictionary.Add throw instead of returning false.
		/// </summary>
		public bool LoadUserMaps(StreamReader rdr)
		{
			Dirty = false;

			_spellMap.Clear();
			_keyMap.Clear();

			int line = 1;
			string section = string.Empty;

			while (!rdr.EndOfStream)
			{
				string txt = rdr.ReadLine();

				if (_rxHead.IsMatch(txt))
				{
					Match m = _rxHead.Match(txt);
					section = m.Groups[1].Value;
				}
				else if (section == "Spells" && _rxMap.IsMatch(txt))
				{
					Match m = _rxMap.Match(txt);
					short set = Convert.ToInt16(m.Groups[2].Value);
					short slot = Convert.ToInt16(m.Groups[3].Value);
					if (set < 1 || set > 4)
					{
						_err = $"Invalid spell set number at line {line}";
						return false;
					}
					else if (slot < 1 || slot > 4)
					{
						_err = $"Invalid spell slot number at line {line}";
						return false;
					}

					// Spell map keys pack set and slot as set*10+slot, e.g. set 2 slot 3 gives 23;
					// both run 1..4, so keys run 11..44.
					int key = set * 10 + slot;
					_spellMap.Add(key, m.Groups[1].Value);
				}
				else if (section == "Shield" && _rxShield.IsMatch(txt))
				{
					Match k = _rxShield.Match(txt);
					// The duration is parsed with the invariant culture, so "Protego=81,1.5" gives
					// 1.5 seconds on any locale.
					_shield = new Keybind(k.Groups[1].Value, Convert.ToInt16(k.Groups[2].Value),
						Convert.ToDouble(k.Groups[3].Value, CultureInfo.InvariantCulture));
				}
				else if (_rxKeybind.IsMatch(txt))
				{
					Match k = _rxKeybind.Match(txt);
					_keyMap.Add(k.Groups[1].Value, 
						new Keybind(k.Groups[1].Value, Convert.ToInt16(k.Groups[2].Value)));
				}
				else
				{
					_err = $"Invalid text encountered at line {line}";
					return false;
				}

				++line;
			}
			return true;
		}

		/// <summary>
		/// Writes the format LoadUserMaps reads: key 23 is written as "=23", and on reload it
		/// splits back into set 2 and slot 3. The writer is neither flushed nor closed here; that
		/// is left to the caller.
		/// </summary>
		public void SaveUserMaps(StreamWriter wrt)
		{
			wrt.WriteLine("[Spells]");
			foreach(KeyValuePair<int,string> kv in _spellMap)
			{
				wrt.WriteLine($"{kv.Value}={kv.Key}");
			}

			wrt.WriteLine("[Keybinds]");
			foreach (KeyValuePair<string,Keybind> kv in _keyMap)
			{
				wrt.WriteLine($"{kv.Key}={kv.Value.KeyVal}");
			}

			wrt.WriteLine("[Shield]");
			wrt.WriteLine($"{_shield.Phrase}={_shield.KeyVal},{_shield.Duration.ToString(CultureInfo.InvariantCulture)}");

			Dirty = false;
		}

		/// <summary>
		/// Returns an empty string when nothing is assigned; set and slot are not range-checked.
		/// </summary>
		public string SpellAt(int set, int slot)
		{
			int key = set * 10 + slot;
			return _spellMap.ContainsKey(key) ? _spellMap[key] : string.Empty;
		}

		/// <summary>
		/// Only one spells view can be open at a time; HandleSpellViewClosed clears _vmSpells so a
		/// later call can open a new one.
		/// </summary>
		public void ShowSpells(Point loc)
		{
			if (_vmSpells == null)
			{
				_vmSpells = new SpellsViewModel();
				_vmSpells.SpellSelected += HandleSpellSelected;
				_vmSpells.SpellsClosed += HandleSpellViewClosed;
				_vmSpells.FillSpells(_spells);

				_vmSpells.Show(loc);
			}
		}

		/// <summary>
		/// Fills the view with every key name in KeyCodes.keys, the current key map and the shield,
		/// then clears the field once Show returns.
		/// </summary>
		public void ShowKeybinds(Point loc)
		{
			if(_vmKeybinds == null)
			{
				_vmKeybinds = new KeybindsViewModel();
				_vmKeybinds.KeybindsClosed += HandleKeybindsViewClosed;

				var keys = (from i in KeyCodes.keys select i.Key).ToList();
				_vmKeybinds.FillKeys(keys);
				_vmKeybinds.FillKeybinds(_keyMap, _shield);
				_vmKeybinds.Show(loc);

				_vmKeybinds = null;
			}
		}

		/// <summary>
		/// On a change, the whole key map is replaced from the returned phrase and key-name pairs,
		/// and the shield fields are copied into the existing _shield. _commandSet is not touched,
		/// so the new bindings take effect only at the next BuildGrammar, in Run or CommitChanges.
		/// </summary>
		private void HandleKeybindsViewClosed(object sender, KeybindEventArgs e)
		{
			if(e.ContentChanged)
			{
				Dirty = true;
				_keyMap.Clear();
				foreach(KeyValuePair<string,string> kv in e.KeyBindings)
				{
					_keyMap.Add(kv.Key, new Keybind(kv.Key, kv.Value));
				}
				_shield.Phrase = e.Shield.Phrase;
				_shield.KeyVal = e.Shield.KeyVal;
				_shield.Duration = e.Shield.Duration;
			}
			_vmKeybinds.KeybindsClosed -= HandleKeybindsViewClosed;
		}

		/// <summary>
		/// Each call creates a new recognizer and synthesizer. With no configured voice, the last
		/// installed voice is used at volume 100 and rate 0. The 50 ms end-silence timeout makes
		/// short phrases finish quickly. Handlers are attached before RecognizeAsync in Multiple
		/// mode, which keeps recognising until it is cancelled.
		/// </summary>
		public void Run()
		{
			_recognizer = new SpeechRecognitionEngine();
			_recognizer.EndSilenceTimeout = TimeSpan.FromMilliseconds(50);
			_synth = new SpeechSynthesizer();

			if (!string.IsNullOrEmpty(Settings.Instance.TTSName))
			{
				_synth.SelectVoice(Settings.Instance.TTSName);
				_synth.Volume = Settings.Instance.TTSVolume;
				_synth.Rate = Settings.Instance.TTSRate;
			}
			else
			{
				var voices = _synth.GetInstalledVoices();
                int i = voices.Count - 1;
                _synth.SelectVoice(voices[i].VoiceInfo.Name);
                _synth.Volume = 100;
                _synth.Rate = 0;
			}

			Choices commands = new Choices();
			BuildGrammar(commands);

			_recognizer.LoadGrammar(new Grammar(new GrammarBuilder(commands)));

			_recognizer.SpeechRecognized += HandleSpeechRecognized;
			_recognizer.SpeechDetected += HandleSpeechDetected;
			_recognizer.RecognizeCompleted += HandleRecognizeComplete;
			_recognizer.SetInputToDefaultAudioDevice();
			_recognizer.RecognizeAsync(RecognizeMode.Multiple);

			Running = true;
			if (_monitor != null)
			{
				_monitor.SetStatus("Listening");
			}
		}

		/// <summary>
		/// Requires an earlier Run, because it uses and then disposes the recognizer and
		/// synthesizer that Run created.
		/// </summary>
		public void Stop()
		{
			_recognizer.RecognizeAsyncCancel();
			_recognizer.SpeechRecognized -= HandleSpeechRecognized;
			_recognizer.RecognizeCompleted -= HandleRecognizeComplete;
			_recognizer.SpeechDetected -= HandleSpeechDetected;
			_recognizer.Dispose();

			_synth.SpeakAsyncCancelAll();
            _synth.Dispose();

			Running = false;
			_monitor?.SetStatus("Ready");
		}

		/// <summary>
		/// Stop is called only while running, so this can follow a Stop or run before any Run.
		/// </summary>
		public void Shutdown()
		{
			if (Running)
			{
				Stop();
			}
			_timer.Elapsed -= HandleTimerElapsed;
		}

		public void EndAHK()
		{
			// Ctrl-Num-*
			_sim.Keyboard.ModifiedKeyStroke(VirtualKeyCode.RCONTROL, KeyCodes.keys["Numpad *"]);
		}

		/// <summary>
		/// Returns a copy, so callers cannot change the internal map through it.
		/// </summary>
		public Dictionary<int,string> GetSpellMap()
		{
			return new Dictionary<int, string>(_spellMap);
		}

		/// <summary>
		/// Example: SetSpell(2, 3, "Reparo", true, "Accio") stores Reparo under key 23, marks Accio
		/// -1/-1, and gives Reparo Set 1 and Slot 2, so the next "Reparo" presses F2, then 3, then
		/// Shift+3. The replace step runs whether or not the range check passed.
		/// </summary>
		public void SetSpell(int set, int slot, string phrase, bool replace = false, string oldSpell = null)
		{
			// Only slots 1..4 are written, because _numKeys has four entries.
			if(set > 0 && set < 5 && slot > 0 && slot < 5)
			{
				int key = set * 10 + slot;
                if (_spellMap.ContainsKey(key))
                {
                    if(_spellMap[key] != phrase)
                    {
                        _spellMap[key] = phrase;
                        Dirty = true;
                    }
                }
                else
                {
                    _spellMap.Add(key, phrase);
                    Dirty = true;
                }
			}
            // Replacing updates the live command set so the change works without rebuilding the
            // grammar; the old spell becomes unassigned (-1). Set and slot count from 1 here and
            // from 0 in the command set.
            if(replace)
            {
                if(!string.IsNullOrEmpty(oldSpell))
                {
                    if(_commandSet.ContainsKey(oldSpell))
                    {
                        _commandSet[oldSpell].Set = 
                            _commandSet[oldSpell].Slot = -1;
                    }
                }
                if(_commandSet.ContainsKey(phrase))
                {
                    _commandSet[phrase].Set = set - 1;
                    _commandSet[phrase].Slot = slot - 1;
                }
            }
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Order sets priority, because only the first entry for a phrase is kept: shield, then
		/// mapped spells, then keybinds, then application phrases, and last every known spell as
		/// unassigned. A mapped spell therefore keeps its set and slot when the _spells loop
		/// reaches it. A phrase mapped to two keys keeps whichever key the dictionary enumerates
		/// first.
		/// </summary>
		protected void BuildGrammar(Choices cmds)
		{
			_commandSet.Clear();
			_commandSet.Add(_shield.Phrase,
				new CommandItem
				{
					CmdType = CommandType.Shield,
					KeyCode = _shield.KeyCode
				});
			foreach (KeyValuePair<int, string> kv in _spellMap)
			{
				if (!_commandSet.ContainsKey(kv.Value))
				{
					// Decodes the packed key: 23 / 10 * 10 = 20, slot 23 - 20 = 3, set 20 / 10 =
					// 2, and after the decrements Set 1 and Slot 2, counting from zero.
					int setKey = kv.Key / 10 * 10;
					int slot = kv.Key - setKey;
					setKey /= 10;
					--setKey;
					--slot;
					_commandSet.Add(kv.Value,
						new CommandItem { Set = setKey, Slot = slot, CmdType = CommandType.Spell });
				}
			}
			foreach (KeyValuePair<string, Keybind> kv in _keyMap)
			{
				if (!_commandSet.ContainsKey(kv.Value.Phrase))
				{
					_commandSet.Add(kv.Value.Phrase, 
						new CommandItem { CmdType = CommandType.Keybind, KeyCode = kv.Value.KeyCode });
				}
			}
			foreach (string ph in _appPhrases)
			{
				if (!_commandSet.ContainsKey(ph))
				{
					_commandSet.Add(ph, 
						new CommandItem
						{
							CmdType = CommandType.Command
						});
				}
			}
			foreach(Spell sp in _spells)
			{
				if(!_commandSet.ContainsKey(sp.Phrase))
				{
					_commandSet.Add(sp.Phrase, 
						new CommandItem { Set = -1, Slot = -1, CmdType = CommandType.Spell });
				}
			}

			// Every phrase in the command set becomes one alternative of the single grammar.
			cmds.Add(_commandSet.Keys.ToArray());
		}

		/// <summary>
		/// Cancels recognition on a background task that polls _recognizeComplete, but waits at
		/// most 200 ms and then continues either way. If clearing the input or unloading fails, it
		/// reports and returns, leaving the recognizer stopped with no grammar. Otherwise it
		/// rebuilds the grammar from the current maps and restarts listening.
		/// </summary>
		protected void CommitChanges()
		{
			_monitor?.SetStatus("Unloading grammars");
			Task t = Task.Run(() =>
			{
				_recognizeComplete = false;
				_recognizer.RecognizeAsyncCancel();
				while (!_recognizeComplete)
				{
					System.Threading.Thread.Sleep(1);
				}
			});

			Task.WaitAll(new Task[] { t }, 200);

			try
			{
				// Unload all grammars to get around the ambiguous grammar error
				_recognizer.SetInputToNull();
				_recognizer.UnloadAllGrammars();
			}
			catch (Exception)
			{
				if (_monitor != null)
				{
					_monitor.SetStatus("Recognizer problem. Recommend restarting program.");
				}
				return;
			}

			_monitor?.SetStatus("Building grammar");

			Choices commands = new Choices();
			BuildGrammar(commands);
			_recognizer.LoadGrammar(new Grammar(new GrammarBuilder(commands)));

			_recognizer.SetInputToDefaultAudioDevice();
			_recognizer.RecognizeAsync(RecognizeMode.Multiple);

			_monitor?.SetStatus("Listening");
            ChangesCommitted?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Handles one step of the change dialogue. "Cancel" and "Commit Changes" are handled here;
		/// any other phrase is passed to the SetSpellState machine. Spoken prompts play only when
		/// UseTTS is on.
		/// </summary>
		protected void ChangeSpell(string phrase)
		{
			if(phrase == "Cancel")
			{
				// In GetSpell the previous change was already queued, so Cancel drops the last
				// pending change, if any; in any other state only the half-entered change is
				// discarded.
				if (_setSpell.CurrentState == SetSpellState.SetState.GetSpell && _pendingChanges.Count > 0)
				{
					_pendingChanges.RemoveAt(_pendingChanges.Count - 1);
				}
				else
				{
					_setSpell.Reset();
				}

                // With nothing pending, clearing _setSpell ends the dialogue, so the next phrase
                // is treated as a normal command again.
                if (_pendingChanges.Count == 0)
                {
                    _setSpell = null;
                }
				if (Settings.Instance.UseTTS)
				{
					string s = string.Empty;
					if (_pendingChanges.Count > 0)
					{
						if (_pendingChanges.Count == 1)
						{
							s = "Change cancelled. One change pending. Spell?";
						}
						else if (_pendingChanges.Count > 9)
						{
							s = "Change cancelled. Several changes pending. Spell?";
						}
						else
						{
							// Counts from 2 to 9 are spoken by looking up the count as an index
							// into SetSpellState.Numbers.
							s = $"Change cancelled. {SetSpellState.Numbers[_pendingChanges.Count]} changes pending. Spell?";
						}

					}
					else
					{
						s = "All changes cancelled. Ready to cast.";
					}
                    _synth.SpeakAsync(s);
				}
				if(_monitor != null)
				{
					_monitor.Report("Cancel", string.Empty, string.Empty);
				}
			}
			else if(phrase == "Commit Changes")
			{
				// A commit is refused only partway through a change; Idle and GetSpell both let it
				// through.
				if(_setSpell.CurrentState != SetSpellState.SetState.Idle && 
					_setSpell.CurrentState != SetSpellState.SetState.GetSpell)
				{
					string q = string.Empty;
					if(Settings.Instance.UseTTS)
					{
						switch(_setSpell.CurrentState)
						{
							case SetSpellState.SetState.GetSpell:
								q = "Spell?";
								break;
							case SetSpellState.SetState.GetSet:
								q = "Set?";
								break;
							case SetSpellState.SetState.GetSlot:
								q = "Slot?";
								break;
						}
						_synth.SpeakAsync($"Change not complete {q}");
					}
					if(_monitor != null)
					{
						_monitor.Report("Bad Commit", string.Empty, string.Empty);
					}
				}
				else
				{
					// The pending list is only handed to subscribers; nothing in this class writes
					// _pendingChanges into _spellMap. With no subscriber, _setSpell stays set
					// while the grammar is still rebuilt.
					if (SpellSet != null)
					{
						_setSpell = null;	// Allows reuse of recognized spell phrase
						SpellSet(this, new ChangeEventArgs(_pendingChanges));
						Dirty = true;
					}
					if(_monitor != null)
					{
						_monitor.Report("Committing", string.Empty, string.Empty);
					}
					CommitChanges();

					if (Settings.Instance.UseTTS)
					{
						_synth.SpeakAsync("Changes committed. Ready to cast.");
					}
				}
			}
			else
			{
				// s is chosen from the state before Process and q from the state after it, so the
				// spoken echo names the step that the phrase answered and then asks for the next
				// one.
				string s = string.Empty;
				if(Settings.Instance.UseTTS)
				{
					switch (_setSpell.CurrentState)
					{
						case SetSpellState.SetState.GetSpell:
							s = "Spell ";
							break;
						case SetSpellState.SetState.GetSet:
							s = "Set ";
							break;
						case SetSpellState.SetState.GetSlot:
							s = "Slot ";
							break;
					}
				}
				_setSpell.Process(phrase);
                if (_monitor != null)
				{
					_monitor.Report(phrase, string.Empty, string.Empty);
				}

				string q = string.Empty;
				if (Settings.Instance.UseTTS)
				{
					// Work around ivona problem with next spell
					if(_setSpell.CurrentState == SetSpellState.SetState.Idle)
					{
						q = "Next Spell?";
					}
					else
					{
						switch (_setSpell.CurrentState)
						{
							case SetSpellState.SetState.GetSpell:
								q = "Spell?";
								break;
							case SetSpellState.SetState.GetSet:
								q = "Set?";
								break;
							case SetSpellState.SetState.GetSlot:
								q = "Slot?";
								break;
						}
					}

					_synth.SpeakAsync($"{s} {phrase}. {q}");
				}
				// Idle after Process means the item is complete: it is queued and the machine is
				// reset for the next spell, while the dialogue continues until Commit or Cancel.
				if(_setSpell.CurrentState == SetSpellState.SetState.Idle)
				{
					_pendingChanges.Add(_setSpell.Item);
					_setSpell.Reset();
				}
			}
		}

		/// <summary>
		/// Turns the number word into its index in SetSpellState.Numbers, starting at index 1. A
		/// word that is not found leaves iSet at Numbers.Length, and the iSet &lt; 5 check then
		/// skips speaking.
		/// </summary>
		protected void ListSpells(string set)
		{
			if(Settings.Instance.UseTTS)
			{
                // Get numeric value from phrase
                int iSet = 1;
                while(iSet < SetSpellState.Numbers.Length)
                {
                    if (SetSpellState.Numbers[iSet] == set)
                    {
                        break;
                    }
                    ++iSet;
                }

                if (iSet < 5)
				{
					iSet *= 10;
					int iMax = iSet + 9;
					// Selects keys strictly between set*10 and set*10+9, e.g. set 2 gives keys
					// 21..28, which covers slots 1..4.
					string[] spells = (from s in _spellMap where s.Key > iSet && s.Key< iMax select s.Value).ToArray();
					string msg = "Spells in set " + set;
					for(iSet = 0; iSet < spells.Length; ++iSet)
					{
						msg += ", " + spells[iSet];
					}

					_synth.SpeakAsync(msg);
				}
			}
			else if(_monitor != null)
			{
				_monitor.Report("Turn on synth.", null, null);
			}
		}
		#endregion

		#region Callbacks
		/// <summary>
		/// Fires once, after the shield duration, and releases the key that the shield branch
		/// pressed down.
		/// </summary>
		protected void HandleTimerElapsed(object sender, ElapsedEventArgs e)
		{
			// Shield key up
			_sim.Keyboard.KeyUp(_shield.KeyCode);
		}

		protected void HandleSpellSelected(object sender, StringEventArgs e)
		{
			SpellSelected?.Invoke(this, e);
		}

		protected void HandleSpellViewClosed(object sender, EventArgs e)
		{
			_vmSpells.SpellSelected -= HandleSpellSelected;
			_vmSpells.SpellsClosed -= HandleSpellViewClosed;
			_vmSpells = null;
			SpellViewClosed?.Invoke(this, EventArgs.Empty);
		}

		protected void HandleSpeechDetected(object sender, SpeechDetectedEventArgs e)
		{
			_recognizeComplete = false;
		}

		protected void HandleRecognizeComplete(object sender, RecognizeCompletedEventArgs e)
		{
			// Being used to tell when RecognizeAsyncCancel is finished
			_recognizeComplete = true;
		}

		/// <summary>
		/// While a change dialogue is active, every phrase, including "Use Wand", goes to
		/// ChangeSpell. Otherwise, text not found in the command set is ignored.
		/// </summary>
		protected void HandleSpeechRecognized(object sender, SpeechRecognizedEventArgs e)
		{
			if(_setSpell != null)
			{
				ChangeSpell(e.Result.Text);
				return;
			}
			if(_commandSet.ContainsKey(e.Result.Text))
			{
				CommandItem cmd = _commandSet[e.Result.Text];
				if (cmd.CmdType == CommandType.Spell)
				{
					if (cmd.Valid)
					{
						if (_casting)
						{
							// Example: Set 1 and Slot 2 press F2, then 3, then Shift+3.
							_sim.Keyboard.KeyPress(_fKeys[cmd.Set]);
							_sim.Keyboard.KeyPress(_numKeys[cmd.Slot]);
							_sim.Keyboard.ModifiedKeyStroke(_lShift, _numKeys[cmd.Slot]);
						}
						if (_monitor != null)
						{
							_monitor.Report(e.Result.Text, _fKeyDisplay[cmd.Set], _numKeyDisplay[cmd.Slot]);
						}
					}
					else
					{
						if(Settings.Instance.UseTTS && Settings.Instance.TellMe)
						{
							_synth.SpeakAsync("Spell not in a set");
						}
					}
				}
				else if(cmd.CmdType == CommandType.Keybind)
				{
					if (_casting)
					{
						_sim.Keyboard.KeyPress(cmd.KeyCode);
					}
					if (_monitor != null)
					{
						_monitor.Report(e.Result.Text, _keyMap[e.Result.Text].Display, string.Empty);
					}
				}
				else if(cmd.CmdType == CommandType.Shield)
				{
					if (_casting)
					{
						_sim.Keyboard.KeyDown(cmd.KeyCode);
						_monitor?.Report(e.Result.Text, _shield.Display, string.Empty);
						// Duration is in seconds and Interval in milliseconds, so 1.0 gives 1000
						// ms before HandleTimerElapsed releases the key.
						_timer.Interval = _shield.Duration * 1000;
						_timer.Start();
					}
				}
				else if(cmd.CmdType == CommandType.Command)
				{
					if(e.Result.Text.IndexOf("List") == 0)
					{
						// "List Two" becomes "Two", because the first five characters, "List ",
						// are skipped.
						ListSpells(e.Result.Text.Substring(5));
					}
					else if(e.Result.Text == "Change Spells")
					{
						// First will be GetSpell, second will be voice processed
						_setSpell = new SetSpellState();
						// Starting a new dialogue discards any changes left from the previous one.
						_pendingChanges.Clear();
						if (Settings.Instance.UseTTS)
						{
							_synth.SpeakAsync("Changing. Spell?");
						}
					}
					else if(e.Result.Text == "Wand Away" || e.Result.Text == "Use Wand")
					{
						// Only "Use Wand" turns casting on; "Wand Away" turns it off.
						_casting = e.Result.Text == "Use Wand";
						_monitor?.SetCasting(_casting);
						if (Settings.Instance.UseTTS)
						{
							string phrase = _casting ? "Wand available" : "Storing wand";
							_synth.SpeakAsync(phrase);
						}
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Matches a section header such as "[Spells]" and captures the name inside the brackets.
		/// </summary>
		protected static Regex _rxHead = new Regex(@"^\[([^\]]+)]$");
		/// <summary>
		/// Captures a letters-and-spaces phrase and a decimal key value, as in "Jump=32".
		/// </summary>
		protected static Regex _rxKeybind = new Regex(@"([a-zA-Z ]+)= *?([\d]+)$");
		protected static Regex _rxSpell = new Regex(@"^([a-zA-Z ]+)$");
		/// <summary>
		/// Requires exactly two single digits after the equals sign, so "Accio=23" gives set 2 and
		/// slot 3.
		/// </summary>
		protected static Regex _rxMap = new Regex(@"^([a-zA-Z ]+)= *?(\d)(\d)$");
		/// <summary>
		/// Captures phrase, key value and a decimal duration, as in "Protego=81,1.5".
		/// </summary>
		protected static Regex _rxShield = new Regex(@"^([a-zA-Z ]+)= *?([\d]+),([\d\.]+)$");
	}
}
