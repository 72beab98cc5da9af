/*
 * Contract for a non-modal spell list. Spells are added under a named category, and picking one
 * raises SpellSelected with a string argument.
 */
using System;

using System.Windows;
using System.Windows.Forms;
using System.Drawing;

namespace SpellSpeak.Interfaces
{
    public interface IdlgSpells
    {
        event EventHandler<System.Windows.Forms.FormClosingEventArgs> SpellsClosing;
        event EventHandler<StringEventArgs> SpellSelected;

        Point Location { get; set; }

        void AddCategory(string cat);
        void AddSpell(string cat, string spell);
        void Show();
    }
}
