/*
 * Drives the keybinds dialog, whose view is created once at construction and filled with the
 * available keys and current bindings. The dialog is then shown modally. On return it raises
 * KeybindsClosed with the edited bindings and shield only if the view reported a change and the
 * dialog was not cancelled. A dirty flag, set by the view's change event, decides which event
 * argument is sent.
 */
using System;
using System.Collections.Generic;
using SpellSpeak;
using SpellSpeak.Models;
using SpellSpeak.Interfaces;
using SpellSpeak.Views;
using System.Drawing;

namespace SpellSpeak.ViewModels
{
    public class KeybindsViewModel
    {
        public bool Showing { get; protected set; }

        protected IdlgKeybinds _view;
        protected Dictionary<string, Keybind> _currKeybinds;
        protected bool _dirty;

        public event EventHandler<KeybindEventArgs> KeybindsClosed; 
        
        public KeybindsViewModel()
        {
            CreateForm();
            // Both handlers are detached again once the dialog starts closing.
            _view.ContentChanged += HandleContentChanged;
            _view.KeybindsClosing += HandleKeybindsClosed;
            _dirty = false;
        }

        public void FillKeys(List<string> keyList)
        {
            keyList.ForEach(k =>
            _view.AddKey(k));
        }

        public void FillKeybinds(Dictionary<string, Keybind> bindings, Keybind shield)
        {
            // The dictionary is stored by reference, so later changes by the caller are seen here.
            _currKeybinds = bindings;
            foreach (var b in bindings)
            {
                _view.AddKeybind(b.Key, b.Value.Display);
            }
            _view.ShieldPhrase = shield.Phrase;
            _view.ShieldKey = shield.Display;
            _view.Duration = shield.Duration;
        }

        public void Show(Point loc)
        {
            // The dialog opens 50 pixels right of and below the given point.
            _view.Location = new Point(loc.X + 50, loc.Y + 50);
            var result = _view.ShowDialog();
            // Cancel clears the dirty flag, so listeners get empty arguments even when keys were
            // edited.
            if (result == System.Windows.Forms.DialogResult.Cancel)
                _dirty = false;
            var keys = _view.GetKeybinds();
            var shield = new Keybind(_view.ShieldPhrase, _view.ShieldKey, _view.Duration);
            // Keys and shield are read from the view in every case, but they are sent only when
            // the dirty flag is set.
            var evt = _dirty ? new KeybindEventArgs(keys, shield) : new KeybindEventArgs();
            KeybindsClosed?.Invoke(this, evt);
        }

        protected void CreateForm()
        {
            _view = (IdlgKeybinds)ViewFactory.Instance.CreateView(ViewTypes.dlgKeybinds);
        }

        protected void HandleContentChanged(object sender, BoolEventArgs e)
        {
            _dirty = true;
        }

        protected void HandleKeybindsClosed(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            _view.ContentChanged -= HandleContentChanged;
            _view.KeybindsClosing -= HandleKeybindsClosed;
        }
    }
}
