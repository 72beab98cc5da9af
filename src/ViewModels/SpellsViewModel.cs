/*
 * Manages a modeless spell list window that is created on construction, recreated on demand after
 * it closes, and filled by category and phrase. Selections are passed on as SpellSelected, and
 * closing drops the view and raises SpellsClosed.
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
    public class SpellsViewModel
    {
        public bool Showing { get; protected set; }

        protected IdlgSpells _view;

        public event EventHandler SpellsClosed;
        public event EventHandler<StringEventArgs> SpellSelected;

        public SpellsViewModel()
        {            
            CreateForm();
        }

        public void FillSpells(List<Spell> spells)
        {
            // Filling is skipped while the window is closed and not yet recreated.
            if (_view != null)
                spells.ForEach(s =>
                    _view.AddSpell(s.Category, s.Phrase));
        }

        public void Show(Point loc)
        {
            // Showing prevents opening a second window while one is open.
            if (!Showing)
            {
                if (_view == null)
                    CreateForm();
                Showing = true;
                _view.Location = new Point(loc.X + 50, loc.Y + 50);
                // Show is modeless, so control returns at once.
                _view.Show();
            }
        }

        protected void CreateForm()
        {
            _view = (IdlgSpells)ViewFactory.Instance.CreateView(ViewTypes.dlgSpells);
            _view.SpellsClosing += HandleSpellsClosed;
            _view.SpellSelected += HandleSpellSelected;
        }

        protected void HandleSpellsClosed(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Showing = false;
            _view.SpellsClosing -= HandleSpellsClosed;
            _view.SpellSelected -= HandleSpellSelected;
            // Clearing the reference lets Show build a fresh window next time.
            _view = null;
            SpellsClosed?.Invoke(this, EventArgs.Empty);
        }

        protected void HandleSpellSelected(object sender, StringEventArgs spell)
        {
            SpellSelected?.Invoke(this, spell);
        }
    }
}
