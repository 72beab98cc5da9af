/*
 * Opens each modal dialog from a main-window button after first registering, with Env.OnShown,
 * what to do once it shows. That action edits the controls and presses a closing button, and the
 * asserts then compare map text, caption and settings. Cancel must leave the map and settings
 * untouched. OK must store the keybind edits and mark the map dirty, and the settings must come
 * back after a save and reload.
 */
using System.Windows.Forms;
using SpellSpeak.Models;
using SpellSpeak.Views;
using Xunit;

namespace SpellSpeak.Tests
{
    /// <summary>
    /// The modal dialogs, answered as a person would once they show.
    /// </summary>
    public class DialogTests
    {
        static void EditKeybinds(dlgKeybinds dialog, string button)
        {
            var list = Env.Find<ListView>(dialog, "lvKeybinds");
            var key = Env.Find<ComboBox>(dialog, "cboKey");
            var set = Env.Find<Button>(dialog, "btnSet");
            list.Items["Revelio"].Selected = true;
            // Selecting a keybind loads its key into the combo box, so Revelio's default "r" shows
            // before it is changed.
            Assert.Equal("r", key.SelectedItem);
            key.SelectedItem = "t";
            // Set with a keybind selected rebinds it: VK_T is 0x54, giving Revelio=84 in the map.
            set.PerformClick();
            Env.Find<TextBox>(dialog, "txtPhrase").Text = "Ancient Magic";
            key.SelectedItem = "Numpad 5";
            // Set adds the typed phrase: NUMPAD5 is 0x65, giving Ancient Magic=101.
            set.PerformClick();
            list.Items["Dodge"].Selected = true;
            Env.Find<Button>(dialog, "btnRemove").PerformClick();
            // Shows up as Protego=81,2.5 under [Shield], where a new map has 1.
            Env.Find<NumericUpDown>(dialog, "nudDuration").Value = 2.5m;
            Env.Find<Button>(dialog, button).PerformClick();
        }

        [Fact]
        public void KeybindEditsApplyOnOkAndAreDiscardedOnCancel()
        {
            Env.Ui(() =>
            {
                var viewModel = MainWindowTests.Open(out var view);
                ((ToolStripMenuItem)view.MainMenuStrip.Items["mnuFile"]).DropDownItems["mnuNew"].PerformClick();
                // MapText saves, which also clears the dirty mark, so the caption checks below
                // start from "SpellSpeak".
                string before = MainWindowTests.MapText(viewModel);
                var keybinds = Env.Find<Button>(view, "btnKeybinds");

                Env.OnShown<dlgKeybinds>(d => EditKeybinds(d, "btnCancel"));
                keybinds.PerformClick();
                Assert.Equal("SpellSpeak", view.Text);
                Assert.Equal(before, MainWindowTests.MapText(viewModel));

                Env.OnShown<dlgKeybinds>(d => EditKeybinds(d, "btnOK"));
                keybinds.PerformClick();
                Assert.Equal("SpellSpeak *", view.Text);
                // Dodge is gone and Stupefy keeps its default 81.
                Assert.EndsWith("[Keybinds]\nRevelio=84\nStupefy=81\nAncient Magic=101\n[Shield]\nProtego=81,2.5\n",
                    MainWindowTests.MapText(viewModel));
            });
        }

        [Fact]
        public void SettingsAndVoiceAreStoredOnOkOnlyAndComeBackFromTheFile()
        {
            Env.Ui(() =>
            {
                MainWindowTests.Open(out var view);
                var settings = Env.Find<Button>(view, "btnSettings");
                Env.OnShown<dlgSettings>(d =>
                {
                    Env.Find<CheckBox>(d, "chkAutoSave").Checked = true;
                    Env.Find<Button>(d, "btnCancel").PerformClick();
                });
                settings.PerformClick();
                // Cancel leaves AutoSave unset though the box was ticked.
                Assert.False(Settings.Instance.AutoSave);

                Env.OnShown<dlgSettings>(d =>
                {
                    Env.Find<CheckBox>(d, "chkAutoSave").Checked = true;
                    Env.Find<CheckBox>(d, "chkFocusFrame").Checked = true;
                    Env.Find<TextBox>(d, "txtScriptLocation").Text = "companion.ahk";
                    // Registered before btnVoice is clicked, because the voice dialog opens
                    // modally from inside the settings dialog.
                    Env.OnShown<dlgVoice>(v =>
                    {
                        Env.Find<ComboBox>(v, "cboVoice").SelectedItem = "Stand-in Voice Two";
                        Env.Find<NumericUpDown>(v, "nudRate").Value = 3;
                        Env.Find<NumericUpDown>(v, "nudVolume").Value = 40;
                        Env.Find<Button>(v, "btnTest").PerformClick();
                        Env.Find<Button>(v, "btnOK").PerformClick();
                    });
                    Env.Find<Button>(d, "btnVoice").PerformClick();
                    Env.Find<Button>(d, "btnOK").PerformClick();
                });
                settings.PerformClick();
                // Only btnTest is expected to write: one line from SpeechSynthesizer.Speak with
                // the chosen voice, volume and rate.
                Assert.Equal("speak [Stand-in Voice Two, volume 40, rate 3]: You know the spell\n", Env.Output);
                Assert.True(view.FocusFrame);

                Settings.Instance.SaveSettings(true);
                // The in-memory values are overwritten so the asserts after LoadSettings can pass
                // only if the values came from the file.
                Settings.Instance.AutoSave = false;
                Settings.Instance.TTSName = null;
                Assert.True(Settings.Instance.LoadSettings());
                Assert.True(Settings.Instance.AutoSave);
                Assert.Equal("companion.ahk", Settings.Instance.AHKScript);
                Assert.Equal(("Stand-in Voice Two", 40, 3),
                    (Settings.Instance.TTSName, Settings.Instance.TTSVolume, Settings.Instance.TTSRate));
            });
        }
    }
}
