/*
 * Contract for the main window. It raises events for new, open, save and save-as, for listening
 * toggles, grid focus changes and closing, and for requests to show the spells, keybinds and
 * settings dialogs. It exposes a dirty flag, a title and the focus-frame option, and it has
 * setters for the phrase, the sent text, the status and notifications.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SpellSpeak.Interfaces
{
    public interface IfrmMain
    {
        event EventHandler<FormClosingEventArgs> MainClosing;
        event EventHandler MainShown;
        event EventHandler NewFile;
        event EventHandler<StringEventArgs> OpenFile;
        event EventHandler<StringEventArgs> SaveAs;
        event EventHandler SaveFile;
        event EventHandler<BoolEventArgs> ListenChanged;
        event EventHandler<GridEventArgs> FocusChanged;

        event EventHandler ShowSpells;
        event EventHandler ShowKeybinds;
        event EventHandler ShowSettings;

        Point Location { get; set; }
        bool Dirty { get; set; }
        string Title { get; set; }

        void ClearSpells();
        int CurrentSet { get; }
        int CurrentSlot { get; }
        string CurrentSpell { get; set; }

        bool FocusFrame { get; set; }

        void Listen(bool bListen);

        /// <summary>
        /// Spells are addressed by a set index and a slot index. CurrentSet and CurrentSlot give
        /// the focused position, and SetSpell writes the same grid that GetSpell reads.
        /// </summary>
        string GetSpell(int set, int slot);
        void Notify(string message);
        void SetPhrase(string phrase);
        void SetSent(string sent);
        void SetSpell(int set, int slot, string content);
        void SetStatus(string status);
    }
}
