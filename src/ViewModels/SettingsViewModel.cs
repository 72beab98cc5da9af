/*
 * Runs the settings dialog. The view is created and filled from the shared Settings at
 * construction. ShowDialog copies the values back only when the user confirms with OK, then
 * detaches its handlers and disposes the view. Browse events write the chosen paths into the view,
 * not into Settings. A nested voice dialog lists the enabled installed voices and tests speech
 * through a synthesizer that lives only while that dialog is open; on OK it stores the voice name,
 * volume and rate.
 */
using System.Drawing;
using SpellSpeak;
using SpellSpeak.Models;
using SpellSpeak.Interfaces;
using SpellSpeak.Views;
using System;
using System.Collections.Generic;
using System.Speech.Synthesis;

namespace SpellSpeak.ViewModels
{
    public class SettingsViewModel
    {
        protected IdlgSettings _view;

        protected SpeechSynthesizer _synth;

        public SettingsViewModel()
        {
            _view = (IdlgSettings)ViewFactory.Instance.CreateView(ViewTypes.dlgSettings);
            _view.AHKLocation = Settings.Instance.AHKLocation;
            _view.AutoAHK = Settings.Instance.AutoAHK;
            _view.AutoListen = Settings.Instance.AutoListen;
            _view.AutoSave = Settings.Instance.AutoSave;
            _view.ScriptLocation = Settings.Instance.AHKScript;
            _view.TellMe = Settings.Instance.TellMe;
            _view.UseVoice = Settings.Instance.UseTTS;
            _view.FocusFrame = Settings.Instance.FocusFrame;

            _view.BrowseAHK += HandleLocFound;
            _view.BrowseScript += HandleScriptFound;
            _view.ShowVoice += HandleShowVoice;
        }

        public void ShowDialog(Point loc)
        {
            // The dialog opens 50 pixels right of and below the given point.
            _view.Location = new Point(loc.X + 50, loc.Y + 50);
            var result = _view.ShowDialog();
            // Any other result leaves Settings untouched, and the view's edits are discarded with
            // it.
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                Settings.Instance.AHKLocation = _view.AHKLocation;
                Settings.Instance.AutoAHK = _view.AutoAHK;
                Settings.Instance.AutoListen = _view.AutoListen;
                Settings.Instance.AutoSave = _view.AutoSave;
                Settings.Instance.AHKScript = _view.ScriptLocation;
                Settings.Instance.TellMe = _view.TellMe;
                Settings.Instance.UseTTS = _view.UseVoice;
                Settings.Instance.FocusFrame = _view.FocusFrame;
            }
            _view.BrowseAHK -= HandleLocFound;
            _view.BrowseScript -= HandleScriptFound;
            _view.ShowVoice -= HandleShowVoice;
            ((IDisposable)_view).Dispose();
        }

        protected void HandleScriptFound(object sender, StringEventArgs e)
        {
            // Browsed paths only update the view, so they are lost unless the dialog ends with OK.
            _view.ScriptLocation = e.Content;
        }
        protected void HandleLocFound(object sender, StringEventArgs e)
        {
            _view.AHKLocation = e.Content;
        }

        protected void HandleShowVoice(object sender, EventArgs e)
        {
            var voice = (IdlgVoice)ViewFactory.Instance.CreateView(ViewTypes.dlgVoice);
            voice.TestSpeak += HandleTestSpeech;
            voice.SetPosition(_view.Location.X + 50, _view.Location.Y + 50);
            // A new synthesizer is made for each voice dialog, so HandleTestSpeech can only use it
            // while that dialog is open.
            _synth = new SpeechSynthesizer();
            // Every enabled installed voice is listed; a disabled one cannot be selected.
            var installed = _synth.GetInstalledVoices();
            List<string> voices = new List<string>();
            foreach (var v in installed)
            {
                if (v.Enabled)
                {
                    voices.Add(v.VoiceInfo.Name);
                }
            }
            voice.FillNames(voices);
            voice.Rate = Settings.Instance.TTSRate;
            voice.VoiceName = Settings.Instance.TTSName;
            voice.Volume = Settings.Instance.TTSVolume;
            var result = voice.ShowDialog();
            // Voice choices go straight into Settings, so they stay even if the outer settings
            // dialog is then cancelled.
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                Settings.Instance.TTSName = voice.VoiceName;
                Settings.Instance.TTSVolume = voice.Volume;
                Settings.Instance.TTSRate = voice.Rate;
            }
            voice.TestSpeak -= HandleTestSpeech;
            // Pending test speech is cancelled before the synthesizer is disposed.
            _synth.SpeakAsyncCancelAll();
            _synth.Dispose();
            ((IDisposable)voice).Dispose();
        }

        protected void HandleTestSpeech(object sender, SpeechParamEventArgs e)
        {
            _synth.SelectVoice(e.Name);
            _synth.Volume = e.Volume;
            _synth.Rate = e.Rate;
            // Speak blocks until the phrase finishes, so the voice dialog waits while a test
            // plays.
            _synth.Speak("You know the spell");
        }
    }
}
