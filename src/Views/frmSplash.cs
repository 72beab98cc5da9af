using System.Windows.Forms;
using SpellSpeak.Interfaces;

namespace SpellSpeak.Views
{
    /// <summary>
    /// Start-up welcome; its check box stops it from showing at later starts.
    /// </summary>
    public partial class frmSplash : Form, IfrmSplash
    {
        public bool SkipSplash
        {
            get
            {
                return chkSkipSplash.Checked;
            }
        }

        public frmSplash()
        {
            InitializeComponent();
        }
    }
}
