/*
 * Contract for a modal keybind editor. It raises events when the selection changes, when content
 * changes and when it closes. It carries the shield phrase, key and duration, and accepts single
 * keys and phrase-and-key pairs. GetKeybinds returns the pairs as a string-to-string dictionary.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;

namespace SpellSpeak.Interfaces
{
    public interface IdlgKeybinds
    {
        event EventHandler<StringEventArgs> SelectionChanged;
        event EventHandler<System.Windows.Forms.FormClosingEventArgs> KeybindsClosing;
        event EventHandler<BoolEventArgs> ContentChanged;

        Point Location { get; set; }
        string ShieldPhrase { get; set; }
        string ShieldKey { get; set; }
        double Duration { get; set; }

        void AddKey(string key);
        void AddKeybind(string phrase, string key);
        Dictionary<string, string> GetKeybinds();
        void SetPosition(int formX, int formY);
        DialogResult ShowDialog();
    }
}
