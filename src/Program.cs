/*
 * Loads the settings, shows the splash modally unless the settings skip it, and stores the user's
 * skip choice back. It then pairs the main window with its view-model and runs the message loop on
 * that window.
 */
using System;
using System.Windows.Forms;
using SpellSpeak.Interfaces;
using SpellSpeak.Models;
using SpellSpeak.ViewModels;
using SpellSpeak.Views;

namespace SpellSpeak
{
    static class Program
    {
        /// <summary>
        /// Loads the settings, shows the splash unless it is skipped, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Both calls must run before any window is created, because the second one throws once
            // a window exists.
            Application.SetCompatibleTextRenderingDefault(false);

            Settings.Instance.LoadSettings();
            if (!Settings.Instance.SkipSplash)
            {
                var splash = (IfrmSplash)ViewFactory.Instance.CreateView(ViewTypes.frmSplash);
                splash.ShowDialog();
                Settings.Instance.SkipSplash = splash.SkipSplash;
            }

            var view = new frmMain();
            var viewModel = new MainViewModel(view);
            Application.Run(view);
        }
    }
}
