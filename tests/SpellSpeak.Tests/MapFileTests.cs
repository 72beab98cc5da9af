/*
 * Tests drive the main view-model only by raising FakeMainView's events (new, open, save, save as,
 * focus change, listen, shown, closing), then check the fake's grid cells, title, dirty flag and
 * notes, along with Settings, the map file on disk and the console output. Settings.Instance and
 * the captured output are shared by all tests, so each test resets them first. One test also
 * drives the real window on Env's windows' thread.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using SpellSpeak.Models;
using SpellSpeak.ViewModels;
using Xunit;

namespace SpellSpeak.Tests
{
    /// <summary>
    /// The main view-model's file and voice jobs, driven through the main window's contract.
    /// </summary>
    public class MapFileTests
    {
        /// <summary>
        /// Env.Reset runs before the view-model is built, so its constructor sees known settings.
        /// The view-model is not kept: the test reaches it only through the events the fake view
        /// raises.
        /// </summary>
        static FakeMainView Start()
        {
            Env.Reset();
            var view = new FakeMainView();
            new MainViewModel(view);
            return view;
        }

        [Fact]
        public void OpenFillsGridAndTitleAndBadLineKeepsPreviousName()
        {
            var view = Start();
            // The file's "Incendio=23" means set 2, slot 3, and the fake grid shows it at cell
            // (1,2), so the grid counts from one lower than the file.
            string good = Env.TempFile("[Spells]\nIncendio=23\n[Keybinds]\nRevelio=82\n[Shield]\nProtego=81,1.5\n");
            view.Open(good);
            Assert.Equal("Incendio", view.GetSpell(1, 2));
            Assert.Equal(Path.GetFileName(good), view.Title);
            Assert.Equal(good, Settings.Instance.LastLoaded);

            view.Open(Env.TempFile("[Spells]\nLumos=11\n[Keybinds]\nRevelio=x\n"));
            Assert.Equal(new[] { "Invalid text encountered at line 4" }, view.Notes);
            Assert.Equal(Path.GetFileName(good), view.Title);
            Assert.Equal(good, Settings.Instance.LastLoaded);
        }

        [Fact]
        public void SaveAsThenSaveWriteTheMapAndClearDirty()
        {
            var view = Start();
            // A new map is unsaved, so it starts dirty.
            view.New();
            Assert.True(view.Dirty);
            string file = Env.TempFile();
            // The expected text shows the default map written section by section with "\n" line
            // ends, and a whole shield duration written as "1" with no decimal part.
            view.SaveTo(file);
            Assert.False(view.Dirty);
            Assert.Equal(Path.GetFileName(file), view.Title);
            Assert.Equal("[Spells]\nLumos=11\nLevioso=12\nReparo=13\nAccio=14\n[Keybinds]\nRevelio=82\nStupefy=81\nDodge=32\n" +
                "[Shield]\nProtego=81,1\n", File.ReadAllText(file));

            // The focus-change event carries set 4, slot 4 and the saved line is "Bombarda=44", so
            // this event's numbers match the file's.
            view.Edit(4, 4, "Bombarda");
            Assert.True(view.Dirty);
            view.Save();
            Assert.False(view.Dirty);
            // Save writes back to the file chosen by the earlier SaveTo.
            Assert.Contains("Bombarda=44\n", File.ReadAllText(file));

            // Env.Ui runs this block on the windows' thread, disposes every open form afterwards,
            // and rethrows any failure on the test thread.
            Env.Ui(() =>
            {
                var viewModel = MainWindowTests.Open(out var window);
                // The window's private open handler is called by reflection with the file name.
                Env.Call(viewModel, "HandleOpenFile", window, new StringEventArgs(file));
                var cell = Env.Find<TextBox>(window, "txtSpell33");
                // The edit is left in the active text box and marked modified, so the save has to
                // pick up a change that is not yet committed. "Glacius=33" in the file shows that
                // it does.
                window.ActiveControl = cell;
                cell.Text = "Glacius";
                cell.Modified = true;
                MainWindowTests.FileMenu(window, "mnuSave").PerformClick();
                Assert.Contains("Glacius=33\n", File.ReadAllText(file));

                string other = Env.TempFile();
                Env.Field<SaveFileDialog>(window, "dlgSave").FileName = other;
                cell.Text = "Reducto";
                cell.Modified = true;
                // The handler is registered before the click because the click blocks in the
                // dialog's modal loop. The timer ticks inside that loop and presses the dialog's
                // accept button.
                Env.OnShown<Form>(d => d.AcceptButton.PerformClick());
                MainWindowTests.FileMenu(window, "mnuSaveAs").PerformClick();
                Assert.Contains("Reducto=33\n", File.ReadAllText(other));
            });
        }

        [Fact]
        public void ShieldDurationIsReadAndWrittenWithAPointUnderACommaCulture()
        {
            var culture = CultureInfo.CurrentCulture;
            // de-DE uses a comma as its decimal separator. "1.5" must still be read and written
            // with a point, so the file ends unchanged.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var view = Start();
                string file = Env.TempFile("[Shield]\nProtego=81,1.5\n");
                view.Open(file);
                view.Save();
                Assert.EndsWith("[Shield]\nProtego=81,1.5\n", File.ReadAllText(file));
            }
            finally
            {
                // CurrentCulture belongs to the thread, so it is restored even if an assert fails.
                // Otherwise later tests on this thread would run under de-DE.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ChangeSpellsByVoiceCommitsToGridMapAndFile()
        {
            var view = Start();
            view.New();
            string file = Env.TempFile();
            view.SaveTo(file);
            // With AutoSave on, a voice commit must also write the file.
            Settings.Instance.AutoSave = true;
            view.Listen(true);
            try
            {
                Assert.Equal("Listening", view.Status);
                // Set "Two" and slot "Three" place Incendio at file position 23, which the grid
                // shows at (1,2).
                Env.Say("Change Spells", "Incendio", "Two", "Three", "Commit Changes");
                Assert.True(view.Saw("Committing||"));
                Assert.True(Env.WaitFor(() => view.Status == "Listening"));
                Assert.Equal("Incendio", view.GetSpell(1, 2));
                Assert.Contains("Incendio=23\n", File.ReadAllText(file));
                // The double space is part of the spoken prompt as written.
                Assert.Contains("Set  Two. Slot?", Env.Output);
                Env.Say("Incendio");
                // After the commit, the spell casts with the set's function key and the slot's
                // number key.
                Assert.True(view.Saw("Incendio|F2|3"));
            }
            finally
            {
                // Listening is turned off in finally so the reading loop stops even after a failed
                // assert. The status then reads "Ready".
                view.Listen(false);
            }
            Assert.Equal("Ready", view.Status);
        }

        [Fact]
        public void AutoHotkeyStartsWithTheWindowAndEndsAtClose()
        {
            Env.Reset();
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up the parent folders from the test output until one holds stubs/AutoHotkey.
            while (!Directory.Exists(Path.Combine(folder, "stubs", "AutoHotkey")))
            {
                folder = Path.GetDirectoryName(folder);
            }
            Settings.Instance.AHKLocation = Path.Combine(folder, "stubs", "AutoHotkey");
            Settings.Instance.AHKScript = "companion.ahk";
            Settings.Instance.AutoAHK = true;
            var view = new FakeMainView();
            var viewModel = new MainViewModel(view);
            // With AutoAHK on, the shown event starts the process, and its id is read from the
            // private field by reflection.
            view.Shown();
            int id = Env.Field<Process>(viewModel, "_proc").Id;
            Assert.False(Process.GetProcessById(id).HasExited);

            // Closing sends the RCONTROL+MULTIPLY key sequence, then the process must end.
            // GetProcessById throws ArgumentException once no such process exists, which counts as
            // ended.
            view.Closing();
            Assert.Contains("key down RCONTROL\nkey down MULTIPLY\nkey up MULTIPLY\nkey up RCONTROL\n", Env.Output);
            Assert.True(Env.WaitFor(() =>
            {
                try { return Process.GetProcessById(id).HasExited; }
                catch (ArgumentException) { return true; }
            }));
        }
    }
}
