/*
 * Joins frmMain to MainViewModel as the program does and checks the result through the window's
 * controls, its caption and the engine's map written out as text. Open resets Env, builds and
 * shows the pair, and pumps messages. MapText reaches the view-model's private engine and saves
 * its map into memory, which also clears the dirty mark, so tests call it first to reset the
 * caption. Heard phrases and sent keys are read back from the window's labels and Env.Output.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SpellSpeak.Models;
using SpellSpeak.ViewModels;
using SpellSpeak.Views;
using Xunit;

namespace SpellSpeak.Tests
{
    /// <summary>
    /// The main window joined to its view-model as the program joins them.
    /// </summary>
    public class MainWindowTests
    {
        public static MainViewModel Open(out frmMain view)
        {
            Env.Reset();
            view = new frmMain();
            var viewModel = new MainViewModel(view);
            view.Show();
            // Form's Shown event is posted when the window shows, so its handlers run only once
            // pending messages are processed here.
            Application.DoEvents();
            return viewModel;
        }

        /// <summary>
        /// The engine's map as a saved file holds it; saving clears the dirty mark.
        /// </summary>
        public static string MapText(MainViewModel viewModel)
        {
            using (var stream = new MemoryStream())
            {
                var writer = new StreamWriter(stream);
                // Reads the field by its name, so renaming _engine breaks these tests.
                Env.Field<SpellSpeaker>(viewModel, "_engine").SaveUserMaps(writer);
                // Without the flush the writer's buffer never reaches the stream and the text
                // comes back short or empty.
                writer.Flush();
                // A StreamWriter built on a stream writes UTF-8 with no byte order mark, so the
                // text starts with the map itself.
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        public static ToolStripItem FileMenu(frmMain view, string name)
        {
            return ((ToolStripMenuItem)view.MainMenuStrip.Items["mnuFile"]).DropDownItems[name];
        }

        static string[] SetOne(frmMain view) => Enumerable.Range(0, 4).Select(i => view.GetSpell(0, i)).ToArray();

        [Fact]
        public void FirstStartOpensNewMapBesideSpellListAndRestartRestoresWindowAndMap()
        {
            Env.Ui(() =>
            {
                File.Delete(Env.SettingsFile);
                // With the settings file deleted LoadSettings reports false, and the view-model
                // opened next behaves as on a first start.
                Assert.False(Settings.Instance.LoadSettings());
                Open(out var view);
                // The spell list opens some time after the window shows, so it is polled for.
                Assert.True(Env.WaitFor(() => Application.OpenForms.OfType<dlgSpells>().Any()));
                Assert.Equal(new[] { "Lumos", "Levioso", "Reparo", "Accio" }, SetOne(view));
                var list = Application.OpenForms.OfType<dlgSpells>().Single();
                Assert.True(list.Location.X < view.Location.X);
                list.Close();

                string file = Env.TempFile("[Spells]\nIncendio=23\n");
                Settings.Instance.LastLoaded = file;
                view.Location = new Point(140, 90);
                // Closing is expected to store LastLoaded and the location, as the asserts after
                // the next LoadSettings show.
                view.Close();

                Assert.True(Settings.Instance.LoadSettings());
                Assert.False(Settings.Instance.FirstRun);
                // Built without Open, so Env.Reset does not wipe the settings just loaded.
                var again = new frmMain();
                new MainViewModel(again);
                again.Show();
                Application.DoEvents();
                Assert.Equal(new Point(140, 90), again.Location);
                Assert.Equal("SpellSpeak - " + Path.GetFileName(file), again.Text);
                // The number in the file is the set then the slot, counted from 1: Incendio=23
                // lands at set 2, slot 3, which is GetSpell(1, 2).
                Assert.Equal("Incendio", again.GetSpell(1, 2));
                Assert.Empty(Application.OpenForms.OfType<dlgSpells>());

                File.Delete(file);
                var missing = new FakeMainView();
                new MainViewModel(missing);
                Assert.Equal(string.Empty, missing.Title);
            });
        }

        [Fact]
        public void NewFromMenuRefillsGridWithDefaultKeysAndMarksDirty()
        {
            Env.Ui(() =>
            {
                var viewModel = Open(out var view);
                view.SetSpell(3, 3, "Glacius");
                FileMenu(view, "mnuNew").PerformClick();
                Assert.Equal(string.Empty, view.GetSpell(3, 3));
                Assert.Equal(new[] { "Lumos", "Levioso", "Reparo", "Accio" }, SetOne(view));
                Assert.Equal("SpellSpeak *", view.Text);
                // This MapText call saves, so the caption is clean again on the next line.
                Assert.EndsWith("[Keybinds]\nRevelio=82\nStupefy=81\nDodge=32\n[Shield]\nProtego=81,1\n", MapText(viewModel));
                Assert.Equal("SpellSpeak", view.Text);
            });
        }

        [Fact]
        public void EditedCellAndSpellChosenFromListGoIntoTheMap()
        {
            Env.Ui(() =>
            {
                var viewModel = Open(out var view);
                // Saves once to clear the dirty mark, so the " *" below comes from the edit.
                MapText(viewModel);
                var cell = Env.Find<TextBox>(view, "txtSpell23");
                view.ActiveControl = cell;
                cell.Text = "Bombarda";
                // Setting Text from code leaves Modified false, so it is set as typing would set
                // it; moving ActiveControl then fires the cell's Leave.
                cell.Modified = true;
                view.ActiveControl = Env.Find<TextBox>(view, "txtSpell24");
                Assert.EndsWith(" *", view.Text);
                Assert.Contains("Bombarda=23\n", MapText(viewModel));

                var spells = Env.Find<Button>(view, "btnSpells");
                spells.PerformClick();
                var list = Application.OpenForms.OfType<dlgSpells>().Single();
                var tree = Env.Find<TreeView>(list, "tvSpells");
                var node = tree.Nodes["Damage"].Nodes["Incendio"];
                // Calls the private handler directly; the chosen spell goes to the cell focused
                // last, txtSpell24, and so into the map as Incendio=24.
                Env.Call(list, "HandleNodeDoubleClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
                Assert.Equal("Incendio", view.GetSpell(1, 3));
                Assert.Contains("Incendio=24\n", MapText(viewModel));

                list.Close();
                spells.PerformClick();
                Assert.NotSame(list, Application.OpenForms.OfType<dlgSpells>().Single(f => f.Visible));
            });
        }

        [Fact]
        public void AutoListenCastsAndTheWindowShowsWhatWasHeardAndSent()
        {
            Env.Ui(() =>
            {
                Env.Reset();
                // Set after Reset and before the view-model reads settings, so listening starts on
                // its own once the window shows.
                Settings.Instance.AutoListen = true;
                var view = new frmMain();
                new MainViewModel(view);
                FileMenu(view, "mnuNew").PerformClick();
                view.Show();
                var status = ((StatusStrip)Env.Find<StatusStrip>(view, "statusMain")).Items["lblStatus"];
                Assert.True(Env.WaitFor(() => status.Text == "Listening"));
                Env.Say("Levioso");
                // Levioso is set 1, slot 2 of a new map, so Report shows F1, then 2, then Shift+2.
                Assert.True(Env.WaitFor(() => Env.Find<Label>(view, "lblSent").Text == "F1, 2, Shift+2"));
                Assert.Equal("Levioso", Env.Find<Label>(view, "lblPhrase").Text);
                // KeyboardSimulator's lines: F1 pressed, 2 pressed, then the start of Shift+2.
                Assert.Contains("key down F1\nkey up F1\nkey down VK_2\nkey up VK_2\nkey down LSHIFT\nkey down VK_2\n", Env.Output);
                Env.Find<CheckBox>(view, "chkListen").Checked = false;
                Assert.Equal("Ready", status.Text);
            });
        }

        [Fact]
        public void GridCountsFromZeroInsideFromOneOutsideAndIgnoresCellsBeyondIt()
        {
            Env.Ui(() =>
            {
                var view = new frmMain();
                view.Show();
                GridEventArgs changed = null;
                view.FocusChanged += (s, e) => changed = e;
                view.SetSpell(4, 0, "Glacius");
                view.SetSpell(0, 4, "Glacius");
                Assert.Equal(string.Empty, view.GetSpell(-1, 0));
                view.SetSpell(2, 1, "Glacius");
                Assert.Equal("Glacius", Env.Find<TextBox>(view, "txtSpell32").Text);

                view.ActiveControl = Env.Find<TextBox>(view, "txtSpell32");
                // Entering txtSpell32, which is _cells[2, 1], reads back counted from 1.
                Assert.Equal(3, view.CurrentSet);
                Assert.Equal(2, view.CurrentSlot);
                Assert.Equal("Glacius", view.CurrentSpell);
                var cell = Env.Find<TextBox>(view, "txtSpell33");
                view.ActiveControl = cell;
                // txtSpell32 was left unedited, so no event came.
                Assert.Null(changed);
                cell.Text = "Depulso";
                cell.Modified = true;
                // Focus moving to a button fires txtSpell33's Leave with Modified set.
                view.ActiveControl = Env.Find<Button>(view, "btnSpells");
                Assert.Equal((3, 3, "Depulso"), (changed.Set, changed.Slot, changed.Content));
                // The button is not a cell, so the current cell is still txtSpell33.
                view.CurrentSpell = "Descendo";
                Assert.Equal("Descendo", cell.Text);

                view.ClearSpells();
                Assert.Equal(string.Empty, view.GetSpell(2, 1));
            });
        }
    }
}
