/*
 * Contract for a modal settings dialog. It exposes the auto-start, auto-save, voice and
 * focus-frame options and the AHK and script paths as read-write properties. The two browse events
 * carry a string argument, while ShowVoice is a plain event with no payload.
 */
using System;
using System.ComponentModel.Design;

using System.Drawing;
using System.Windows.Forms;
using System.Windows;

namespace SpellSpeak.Interfaces
{
    public interface IdlgSettings
    {
        Point Location { get; set; }

        bool AutoAHK { get; set; }
        bool AutoListen { get; set; }
        bool AutoSave { get; set; }
        string ScriptLocation { get; set; }
        bool TellMe { get; set; }
        bool UseVoice { get; set; }

        bool FocusFrame { get; set; }

        string AHKLocation { get; set; }

        event EventHandler<StringEventArgs> BrowseAHK;
        event EventHandler<StringEventArgs> BrowseScript;

        event EventHandler ShowVoice;

        void SetPosition(int formX, int formY);
        DialogResult ShowDialog();
    }
}
