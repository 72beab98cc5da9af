/*
 * Coordinates the main window with the speech engine. The constructor wires view events, loads the
 * spell list and, when saved settings exist, restores the window position and the last mapping
 * file. View events for files, listening and cell focus go to the engine, and engine events update
 * the view's dirty flag and grid and trigger auto-save. Engine positions are 1-based and keyed as
 * set*10+slot, while view cells are 0-based. Closing ends any AutoHotkey process it started, stops
 * the engine, saves settings and unwires events.
 */
using System.IO;
using SpellSpeak;
using SpellSpeak.Models;
using SpellSpeak.Interfaces;
using System.Diagnostics;

namespace SpellSpeak.ViewModels
{
    public class MainViewModel
    {
        protected IfrmMain _view;
        protected SpellSpeaker _engine;

        protected Process _proc;

        public MainViewModel(IfrmMain view)
        {
            _view = view;
            WireEvents(true);
            // The view itself is passed as the engine's monitor, so it must implement IMonitor or
            // the cast throws.
            _engine = new SpellSpeaker((IMonitor)_view);
            _engine.DirtyChanged += HandleEngineDirty;
            _engine.SpellSet += HandleSpellSet;
            _engine.ChangesCommitted += HandleCommitChanges;
            // Spells.txt is opened relative to the working directory, and a failed load notifies
            // the user and returns before settings are applied.
            using (var sr = new StreamReader(".\\Resources\\Spells.txt"))
            {
                if (!_engine.LoadSpells(sr))
                {
                    _view.Notify(_engine.Error);
                    return;
                }
            }
            if (Settings.Instance.Loaded)
            {
                _view.Location = Settings.Instance.Location;
                // An empty LastLoaded means no file was open, and a missing one cannot be read, so
                // restoring a mapping is skipped.
                if (File.Exists(Settings.Instance.LastLoaded))
                {
                    using (var sr = new StreamReader(Settings.Instance.LastLoaded))
                    {
                        if (!_engine.LoadUserMaps(sr))
                        {
                            _view.Notify(_engine.Error);
                            return;
                        }
                        _view.Title = Path.GetFileName(Settings.Instance.LastLoaded);
                        _view.Dirty = false;
                    }
                    FillView();
                }
            }
            else
            {
                // Without loaded settings, speech defaults are set here: UseTTS and TellMe on,
                // volume 100, rate 0.
                Settings.Instance.UseTTS = true;
                Settings.Instance.TellMe = true;
                Settings.Instance.TTSVolume = 100;
                Settings.Instance.TTSRate = 0;
            }
        }

        private void HandleCommitChanges(object sender, System.EventArgs e)
        {
            // Auto-save runs only when a file path is known, because HandleSaveFile writes to
            // LastLoaded.
            if (Settings.Instance.AutoSave && !string.IsNullOrEmpty(Settings.Instance.LastLoaded))
            {
                HandleSaveFile(sender, e);
            }
        }

        private void HandleSpellSet(object sender, ChangeEventArgs e)
        {
            e.Changes.ForEach(item =>
            {
                // Change items are 1-based and the view is 0-based, so set 1 slot 1 is view cell
                // (0,0); the old phrase is read before overwriting so the engine receives both.
                var currPhrase = _view.GetSpell(item.SpellSet - 1, item.SpellSlot - 1);
                _view.SetSpell(item.SpellSet - 1, item.SpellSlot - 1, item.Phrase);
                _engine.SetSpell(item.SpellSet, item.SpellSlot, item.Phrase, true, currPhrase);                
            });
        }

        private void HandleEngineDirty(object sender, BoolEventArgs e)
        {
            _view.Dirty = e.Value;
        }

        protected void HandleFormShown(object sender, System.EventArgs e)
        {
            if (Settings.Instance.AutoAHK && !string.IsNullOrEmpty(Settings.Instance.AHKLocation) && 
                !string.IsNullOrEmpty(Settings.Instance.AHKScript))
            {
                var loc = Settings.Instance.AHKLocation;
                // A folder named AHK becomes AHK\v2\AutoHotkey.exe, while one already ending in v2
                // only gets the exe name added.
                if (!loc.EndsWith("v2"))
                    loc = Path.Combine(loc, "v2");
                loc = Path.Combine(loc, "AutoHotkey.exe");
                ProcessStartInfo info = new ProcessStartInfo(loc, Settings.Instance.AHKScript);
                _proc = Process.Start(info);
            }
            if (Settings.Instance.AutoListen)
            {
                _view.Listen(true);
            }
            _view.FocusFrame = Settings.Instance.FocusFrame;
            // On first run a blank mapping is created and the spell list is opened, and passing
            // this as sender places the list to the left of the main window.
            if (Settings.Instance.FirstRun)
            {
                HandleNewFile(sender, e);
                HandleShowSpells(this, e);
                Settings.Instance.Location = _view.Location;
            }            
        }

        protected void HandleFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The engine is asked to end the script first, then the process gets 50 ms to exit
            // before it is killed.
            if (_proc != null && !_proc.HasExited)
            {
                _engine.EndAHK();
                _proc.WaitForExit(50);
                if (!_proc.HasExited)
                {
                    _proc.Kill();
                }                
                _proc.Close();
                _proc.Dispose();
            }
            if (_engine.Running)
                _engine.Stop();
            _engine.DirtyChanged -= HandleEngineDirty;
            _engine.SpellSet -= HandleSpellSet;
            _engine.ChangesCommitted -= HandleCommitChanges;
            _engine.Shutdown();
            Settings.Instance.Location = _view.Location;
            Settings.Instance.SaveSettings(false);
            WireEvents(false);
        }

        protected void HandleNewFile(object sender, System.EventArgs e)
        {
            // LastLoaded is emptied below, so auto-save is skipped until Save As gives a path.
            _view.Title = string.Empty;
            _engine.NewFile();
            _view.ClearSpells();
            FillView();
            Settings.Instance.LastLoaded = string.Empty;
        }

        protected void HandleOpenFile(object sender, StringEventArgs e)
        {
            using (var sr = new StreamReader(e.Content))
            {
                if (!_engine.LoadUserMaps(sr))
                {
                    _view.Notify(_engine.Error);
                    return;
                }
            }
            Settings.Instance.LastLoaded = e.Content;
            _view.Title = Path.GetFileName(e.Content);
            // The grid is cleared first so cells missing from the new map do not keep old phrases.
            _view.ClearSpells();
            FillView();
        }

        protected void FillView()
        {
            var dict = _engine.GetSpellMap();
            foreach (var key in dict.Keys)
            {
                var phrase = dict[key];
                // Key 23 gives set 20 and slot 3, then set 1 and slot 2 after the shift to 0-based
                // view cells.
                var set = key / 10 * 10;
                var slot = key - set;
                set = set / 10 - 1; slot--;
                _view.SetSpell(set, slot, phrase);
            }
        }

        protected void HandleSaveFile(object sender, System.EventArgs e)
        {
            using (var sw = new StreamWriter(Settings.Instance.LastLoaded))
            {
                _engine.SaveUserMaps(sw);
            }
        }

        protected void HandleSaveAs(object sender, StringEventArgs e)
        {
            // LastLoaded is set first because HandleSaveFile writes to it, and later auto-saves
            // use the same path.
            Settings.Instance.LastLoaded = e.Content;
            HandleSaveFile(sender, e);
            _view.Title = Path.GetFileName(e.Content);
        }

        protected void HandleListenChanged(object sender, BoolEventArgs e)
        {
            if (e.Value)
                _engine.Run();
            else
                _engine.Stop();
        }
        
        protected void HandleShowSpells(object sender, System.EventArgs e)
        {
            // When called from HandleFormShown, the list opens 400 pixels left of and 50 above the
            // main window, otherwise at the window's location.
            var loc = (sender == this) ? new System.Drawing.Point(_view.Location.X - 400, _view.Location.Y - 50) :
                _view.Location;
            _engine.ShowSpells(loc);
            // These handlers are attached on each show and removed when the spell view closes.
            _engine.SpellSelected += HandleSpellSelected;
            _engine.SpellViewClosed += HandleSpellViewClosed;
        }

        private void HandleSpellSelected(object sender, StringEventArgs e)
        {
            // A picked spell fills the view's current cell and is sent to the engine at the view's
            // current set and slot.
            _view.CurrentSpell = e.Content;
            _engine.SetSpell(_view.CurrentSet, _view.CurrentSlot, e.Content);
        }

        private void HandleSpellViewClosed(object sender, System.EventArgs e)
        {
            _engine.SpellSelected -= HandleSpellSelected;
            _engine.SpellViewClosed -= HandleSpellViewClosed;
        }

        protected void HandleShowKeybinds(object sender, System.EventArgs e)
        {
            _engine.ShowKeybinds(_view.Location);
        }

        protected void HandleShowSettings(object sender, System.EventArgs e)
        {
            var settings = new SettingsViewModel();
            settings.ShowDialog(_view.Location);
            // The focus frame may have changed in the dialog, so it is applied again.
            _view.FocusFrame = Settings.Instance.FocusFrame;
        }

        protected void HandleSpellFocusChanged(object sender, GridEventArgs e)
        {
            // The engine is updated only when the text differs, so a focus change without an edit
            // sends nothing.
            if (_engine.SpellAt(e.Set, e.Slot) != e.Content)
            {
                _engine.SetSpell(e.Set, e.Slot, e.Content);
            }
        }       

        protected void WireEvents(bool bWire)
        {
            // Each handler is removed before it is added, so repeated wiring attaches none twice,
            // and false leaves them all detached.
            _view.MainShown -= HandleFormShown;
            _view.MainClosing -= HandleFormClosing;
            _view.NewFile -= HandleNewFile;
            _view.OpenFile -= HandleOpenFile;
            _view.SaveFile -= HandleSaveFile;
            _view.SaveAs -= HandleSaveAs;
            _view.ListenChanged -= HandleListenChanged;
            _view.FocusChanged -= HandleSpellFocusChanged;
            _view.ShowSpells -= HandleShowSpells;
            _view.ShowKeybinds -= HandleShowKeybinds;
            _view.ShowSettings -= HandleShowSettings;
            if (bWire)
            {
                _view.MainShown += HandleFormShown;
                _view.MainClosing += HandleFormClosing;
                _view.NewFile += HandleNewFile;
                _view.OpenFile += HandleOpenFile;
                _view.SaveFile += HandleSaveFile;
                _view.SaveAs += HandleSaveAs;
                _view.ListenChanged += HandleListenChanged;
                _view.FocusChanged += HandleSpellFocusChanged;
                _view.ShowSpells += HandleShowSpells;
                _view.ShowKeybinds += HandleShowKeybinds;
                _view.ShowSettings += HandleShowSettings;
            }
        }
    }
}
