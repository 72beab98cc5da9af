/*
 * Binds each setting to a check box or text box through plain get and set properties. The browse
 * and Voice buttons become events that carry the chosen path or nothing, leaving the caller to act
 * on them. OK and Cancel close the dialog with the matching result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SpellSpeak.Interfaces;

namespace SpellSpeak.Views
{
    /// <summary>
    /// Edits the application settings; the browse buttons report the path chosen.
    /// </summary>
    public partial class dlgSettings : Form, IdlgSettings
    {
        public event EventHandler<StringEventArgs> BrowseAHK;
        public event EventHandler<StringEventArgs> BrowseScript;
        public event EventHandler ShowVoice;

        public bool AutoAHK
        {
            get { return chkAutoAHK.Checked; }
            set { chkAutoAHK.Checked = value; }
        }

        public bool AutoListen
        {
            get { return chkAutoListen.Checked; }
            set { chkAutoListen.Checked = value; }
        }

        public bool AutoSave
        {
            get { return chkAutoSave.Checked; }
            set { chkAutoSave.Checked = value; }
        }

        public bool TellMe
        {
            get { return chkTellMe.Checked; }
            set { chkTellMe.Checked = value; }
        }

        public bool UseVoice
        {
            get { return chkUseVoice.Checked; }
            set { chkUseVoice.Checked = value; }
        }

        public bool FocusFrame
        {
            get { return chkFocusFrame.Checked; }
            set { chkFocusFrame.Checked = value; }
        }

        public string AHKLocation
        {
            get { return txtAHKLocation.Text; }
            set { txtAHKLocation.Text = value; }
        }

        public string ScriptLocation
        {
            get { return txtScriptLocation.Text; }
            set { txtScriptLocation.Text = value; }
        }

        public dlgSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// StartPosition is Manual, so a Location set here before showing is where the dialog
        /// appears.
        /// </summary>
        public void SetPosition(int formX, int formY)
        {
            Location = new Point(formX, formY);
        }

        protected void HandleBrowseAHKClick(object sender, EventArgs e)
        {
            // The folder dialog opens at the path now typed. A chosen folder is only reported, and
            // the text box changes only when AHKLocation is set.
            dlgFolder.SelectedPath = txtAHKLocation.Text;
            if (dlgFolder.ShowDialog(this) == DialogResult.OK)
            {
                BrowseAHK?.Invoke(this, new StringEventArgs(dlgFolder.SelectedPath));
            }
        }

        protected void HandleBrowseScriptClick(object sender, EventArgs e)
        {
            if (dlgScript.ShowDialog(this) == DialogResult.OK)
            {
                // FileName holds the full path of the chosen script, and cancelling raises
                // nothing.
                BrowseScript?.Invoke(this, new StringEventArgs(dlgScript.FileName));
            }
        }

        protected void HandleVoiceClick(object sender, EventArgs e)
        {
            // Only raises the event, because the dialog opens no voice view itself.
            ShowVoice?.Invoke(this, EventArgs.Empty);
        }
    }
}
