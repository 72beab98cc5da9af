/*
 * Shows phrase-to-key bindings in a two-column list and edits them along with the shield settings.
 * It reports user edits through ContentChanged, the chosen row through SelectionChanged and
 * closing through KeybindsClosing. The caller fills it with AddKey first, then AddKeybind and the
 * shield properties, and reads back with GetKeybinds and those properties. The property setters
 * and RaiseContentChanged share _filling, so values written in code raise nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SpellSpeak.Interfaces;

namespace SpellSpeak.Views
{
    /// <summary>
    /// Lists each phrase with its key and edits them and the shield. Only the user's edits raise
    /// ContentChanged, not the values the caller fills in.
    /// </summary>
    public partial class dlgKeybinds : Form, IdlgKeybinds
    {
        /// <summary>
        /// True only while a setter writes a shield control, since every shield control's change
        /// event routes to HandleShieldChanged.
        /// </summary>
        protected bool _filling;

        public event EventHandler<StringEventArgs> SelectionChanged;
        public event EventHandler<FormClosingEventArgs> KeybindsClosing;
        public event EventHandler<BoolEventArgs> ContentChanged;

        public string ShieldPhrase
        {
            get
            {
                return txtShieldPhrase.Text;
            }
            set
            {
                _filling = true;
                txtShieldPhrase.Text = value;
                _filling = false;
            }
        }

        public string ShieldKey
        {
            get
            {
                return cboShieldKey.Text;
            }
            set
            {
                _filling = true;
                // The value is matched against the keys already added by AddKey, so those must be
                // added first.
                cboShieldKey.SelectedItem = value;
                _filling = false;
            }
        }

        public double Duration
        {
            get
            {
                return (double)nudDuration.Value;
            }
            set
            {
                _filling = true;
                // Clamped because NumericUpDown throws outside its range: 25 becomes the maximum
                // of 10, and -3 becomes the default minimum of 0.
                nudDuration.Value = Math.Max(nudDuration.Minimum, Math.Min(nudDuration.Maximum, (decimal)value));
                _filling = false;
            }
        }

        public dlgKeybinds()
        {
            InitializeComponent();
        }

        public void AddKey(string key)
        {
            cboKey.Items.Add(key);
            cboShieldKey.Items.Add(key);
        }

        public void AddKeybind(string phrase, string key)
        {
            // The phrase serves as both the item's key and its text, and the key is what lets
            // HandleSetClick find the row with Items[phrase].
            lvKeybinds.Items.Add(phrase, phrase, -1).SubItems.Add(key);
        }

        public Dictionary<string, string> GetKeybinds()
        {
            var keybinds = new Dictionary<string, string>();
            foreach (ListViewItem item in lvKeybinds.Items)
            {
                // Assigning by index means a phrase listed twice keeps its last key instead of
                // throwing.
                keybinds[item.Text] = item.SubItems[1].Text;
            }
            return keybinds;
        }

        public void SetPosition(int formX, int formY)
        {
            Location = new Point(formX, formY);
        }

        protected void RaiseContentChanged()
        {
            if (!_filling)
            {
                ContentChanged?.Invoke(this, new BoolEventArgs(true));
            }
        }

        protected void HandleSelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires with nothing selected when the old row is deselected, and that
            // pass is skipped so the edit fields keep their text.
            if (lvKeybinds.SelectedItems.Count > 0)
            {
                var item = lvKeybinds.SelectedItems[0];
                txtPhrase.Text = item.Text;
                cboKey.SelectedItem = item.SubItems[1].Text;
                SelectionChanged?.Invoke(this, new StringEventArgs(item.Text));
            }
        }

        /// <summary>
        /// Gives the phrase typed the key chosen, adding the phrase when it is not listed.
        /// </summary>
        protected void HandleSetClick(object sender, EventArgs e)
        {
            string phrase = txtPhrase.Text.Trim();
            if (phrase.Length == 0 || cboKey.SelectedItem == null)
            {
                return;
            }
            // The key lookup ignores case, so typing "fire" changes the key of a listed "Fire" row
            // and keeps that row's text.
            var item = lvKeybinds.Items[phrase];
            if (item == null)
            {
                AddKeybind(phrase, cboKey.Text);
            }
            else
            {
                item.SubItems[1].Text = cboKey.Text;
            }
            RaiseContentChanged();
        }

        protected void HandleRemoveClick(object sender, EventArgs e)
        {
            if (lvKeybinds.SelectedItems.Count > 0)
            {
                lvKeybinds.SelectedItems[0].Remove();
                RaiseContentChanged();
            }
        }

        protected void HandleShieldChanged(object sender, EventArgs e)
        {
            RaiseContentChanged();
        }

        protected void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            // Passing e on lets a listener set Cancel to keep the dialog open.
            KeybindsClosing?.Invoke(this, e);
        }
    }
}
