/*
 * Lists the members for placing, showing, modally showing and closing a form, typed with WinForms
 * DialogResult and Drawing Point.
 */
using System.Windows;
using System.Windows.Forms;
using System.Drawing;

namespace SpellSpeak.Interfaces
{
    public interface IFormBase
    {
        Point Location { get; set; }

        void SetPosition(int formX, int formY);
        void Show();
        DialogResult ShowDialog();
        void Close();
    }
}
