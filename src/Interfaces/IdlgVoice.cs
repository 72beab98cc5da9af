/*
 * Contract for a modal voice dialog holding rate, voice name and volume. FillNames supplies the
 * selectable names, and TestSpeak carries speech parameters.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace SpellSpeak.Interfaces
{
    public interface IdlgVoice
    {
        event EventHandler<SpeechParamEventArgs> TestSpeak;

        int Rate { get; set; }
        string VoiceName { get; set; }
        int Volume { get; set; }

        void FillNames(List<string> names);
        void SetPosition(int formX, int formY);
        DialogResult ShowDialog();
    }
}
