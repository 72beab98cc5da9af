/*
 * Contract for a modal splash screen that reports whether to skip it.
 */
using System.Windows.Forms;

namespace SpellSpeak.Interfaces
{
    public interface IfrmSplash
    {
        bool SkipSplash { get; }

        DialogResult ShowDialog();
    }
}
