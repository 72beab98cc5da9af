using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SpellSpeak.Interfaces;

namespace SpellSpeak.Views
{
    /// <summary>
    /// Chooses the voice, its rate and volume; Test speaks with the values shown.
    /// </summary>
    public partial class dlgVoice : Form, IdlgVoice
    {
        public event EventHandler<SpeechParamEventArgs> TestSpeak;

        public int Rate
        {
            get { return (int)nudRate.Value; }
            set { nudRate.Value = value; }
        }

        /// <summary>
        /// A name that is not listed leaves the first voice chosen.
        /// </summary>
        public string VoiceName
        {
            get
            {
                return cboVoice.Text;
            }
            set
            {
                if (value != null && cboVoice.Items.Contains(value))
                {
                    cboVoice.SelectedItem = value;
                }
            }
        }

        public int Volume
        {
            get { return (int)nudVolume.Value; }
            set { nudVolume.Value = value; }
        }

        public dlgVoice()
        {
            InitializeComponent();
        }

        public void FillNames(List<string> names)
        {
            cboVoice.Items.Clear();
            cboVoice.Items.AddRange(names.ToArray());
            if (cboVoice.Items.Count > 0)
            {
                cboVoice.SelectedIndex = 0;
            }
        }

        public void SetPosition(int formX, int formY)
        {
            Location = new Point(formX, formY);
        }

        protected void HandleTestClick(object sender, EventArgs e)
        {
            TestSpeak?.Invoke(this, new SpeechParamEventArgs(VoiceName, Volume, Rate));
        }
    }
}
