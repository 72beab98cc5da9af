/*
 * Presents a 4x4 grid of spell text boxes and some status labels to a view-model, which drives the
 * window through setters and hears back through events. The Handle methods raise those events.
 * Open and Save As raise theirs only after their dialog returns OK. Save and Save As first send
 * the focused cell's pending edit. Entering a cell records its 0-based position and moves the
 * frame panel around it. Leaving a cell raises FocusChanged with 1-based positions, once for each
 * edit. Title and Dirty share UpdateCaption, which rebuilds the caption whenever either changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SpellSpeak.Interfaces;

namespace SpellSpeak.Views
{
    /// <summary>
    /// The main window: the 4x4 spell grid, the file menu, the Listen switch and what was heard
    /// and sent. Grid methods count set and slot from 0; CurrentSet, CurrentSlot and FocusChanged
    /// count them from 1.
    /// </summary>
    public partial class frmMain : Form, IfrmMain, IMonitor
    {
        /// <summary>
        /// Indexed [set, slot], each 0 to 3; the box named txtSpellXY sits at [X-1, Y-1], so
        /// txtSpell32 is _cells[2, 1].
        /// </summary>
        protected TextBox[,] _cells;
        /// <summary>
        /// With _currentSlot, the 0-based cell last entered; both start at 0, so before any cell is
        /// entered the current cell is txtSpell11.
        /// </summary>
        protected int _currentSet;
        protected int _currentSlot;
        protected string _title;
        protected bool _dirty;

        public event EventHandler<FormClosingEventArgs> MainClosing;
        public event EventHandler MainShown;
        public event EventHandler NewFile;
        public event EventHandler<StringEventArgs> OpenFile;
        public event EventHandler<StringEventArgs> SaveAs;
        public event EventHandler SaveFile;
        public event EventHandler<BoolEventArgs> ListenChanged;
        public event EventHandler<GridEventArgs> FocusChanged;
        public event EventHandler ShowSpells;
        public event EventHandler ShowKeybinds;
        public event EventHandler ShowSettings;

        /// <summary>
        /// A location set before the window shows places it there instead of the screen's centre.
        /// </summary>
        Point IfrmMain.Location
        {
            get
            {
                return Location;
            }
            set
            {
                // Manual is needed for Location to hold when the window first shows; under any
                // other start position the form places itself then and drops this value.
                StartPosition = FormStartPosition.Manual;
                Location = value;
            }
        }

        public bool Dirty
        {
            get
            {
                return _dirty;
            }
            set
            {
                _dirty = value;
                UpdateCaption();
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
                UpdateCaption();
            }
        }

        public int CurrentSet
        {
            get
            {
                // A current cell at _cells[2, 1] reads as CurrentSet 3 and CurrentSlot 2.
                return _currentSet + 1;
            }
        }

        public int CurrentSlot
        {
            get
            {
                return _currentSlot + 1;
            }
        }

        public string CurrentSpell
        {
            get
            {
                return _cells[_currentSet, _currentSlot].Text;
            }
            set
            {
                // Text set from code leaves the box's Modified flag false, so this change raises
                // no FocusChanged when the cell is left.
                _cells[_currentSet, _currentSlot].Text = value;
            }
        }

        public bool FocusFrame
        {
            get
            {
                // MoveFrame keeps the frame on the current cell while it is hidden, so showing it
                // puts it straight around that cell.
                return pnlFrame.Visible;
            }
            set
            {
                pnlFrame.Visible = value;
            }
        }

        public frmMain()
        {
            InitializeComponent();
            _cells = new TextBox[,]
            {
                { txtSpell11, txtSpell12, txtSpell13, txtSpell14 },
                { txtSpell21, txtSpell22, txtSpell23, txtSpell24 },
                { txtSpell31, txtSpell32, txtSpell33, txtSpell34 },
                { txtSpell41, txtSpell42, txtSpell43, txtSpell44 }
            };
            _title = string.Empty;
            // Needs _cells filled first; with both positions at 0 it puts the frame around
            // txtSpell11.
            MoveFrame();
        }

        public void ClearSpells()
        {
            foreach (TextBox cell in _cells)
            {
                cell.Text = string.Empty;
            }
        }

        public void Listen(bool bListen)
        {
            // Setting Checked to a new value raises CheckedChanged just as a click does; setting
            // the value it already has raises nothing.
            chkListen.Checked = bListen;
        }

        public string GetSpell(int set, int slot)
        {
            // Out-of-grid positions read as empty: GetSpell(-1, 0) gives "".
            return InGrid(set, slot) ? _cells[set, slot].Text : string.Empty;
        }

        public void SetSpell(int set, int slot, string content)
        {
            // Out-of-grid writes are dropped, so SetSpell(4, 0, ...) changes nothing.
            if (InGrid(set, slot))
            {
                _cells[set, slot].Text = content;
            }
        }

        public void Notify(string message)
        {
            MessageBox.Show(this, message, "SpellSpeak", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void SetPhrase(string phrase)
        {
            lblPhrase.Text = phrase;
        }

        public void SetSent(string sent)
        {
            lblSent.Text = sent;
        }

        public void SetStatus(string status)
        {
            lblStatus.Text = status;
        }

        /// <summary>
        /// A spell's keys are its set's function key, its slot's number, then Shift and the number.
        /// </summary>
        public void Report(string phrase, string fnKey = null, string numKey = null)
        {
            SetPhrase(phrase);
            // With fnKey "F1" and numKey "2" the sent line is "F1, 2, Shift+2"; with no numKey it
            // is fnKey alone, or empty when fnKey is null too.
            SetSent(string.IsNullOrEmpty(numKey) ? fnKey ?? string.Empty :
                $"{fnKey}, {numKey}, Shift+{numKey}");
        }

        public void SetCasting(bool bEnabled)
        {
            lblCasting.Text = bEnabled ? "Wand out" : "Wand away";
        }

        protected bool InGrid(int set, int slot)
        {
            return set >= 0 && set < 4 && slot >= 0 && slot < 4;
        }

        protected void UpdateCaption()
        {
            string caption = "SpellSpeak";
            if (!string.IsNullOrEmpty(_title))
            {
                caption += " - " + _title;
            }
            // Title "map.ini" and dirty give "SpellSpeak - map.ini *"; an empty title and dirty
            // give "SpellSpeak *".
            Text = _dirty ? caption + " *" : caption;
        }

        protected void MoveFrame()
        {
            Rectangle cell = _cells[_currentSet, _currentSlot].Bounds;
            // Grows the rectangle 3 pixels on every side: a 100x20 cell at (10, 10) gives a 106x26
            // frame at (7, 7).
            cell.Inflate(3, 3);
            pnlFrame.Bounds = cell;
        }

        protected void HandleCellEnter(object sender, EventArgs e)
        {
            // Finds the sender by reference; a sender that is not a grid cell leaves the current
            // position as it was.
            for (int set = 0; set < 4; ++set)
            {
                for (int slot = 0; slot < 4; ++slot)
                {
                    if (_cells[set, slot] == sender)
                    {
                        _currentSet = set;
                        _currentSlot = slot;
                    }
                }
            }
            MoveFrame();
        }

        protected void HandleCellLeave(object sender, EventArgs e)
        {
            var cell = (TextBox)sender;
            // Clearing Modified before raising means a second leave, or the flush from a save,
            // sends nothing until the text is edited again. The position comes from the current
            // cell, which is still the sender because a box's Leave fires before the next box's
            // Enter.
            if (cell.Modified)
            {
                cell.Modified = false;
                FocusChanged?.Invoke(this, new GridEventArgs(CurrentSet, CurrentSlot, cell.Text));
            }
        }

        protected void HandleNewClick(object sender, EventArgs e)
        {
            NewFile?.Invoke(this, EventArgs.Empty);
        }

        protected void HandleOpenClick(object sender, EventArgs e)
        {
            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
            {
                OpenFile?.Invoke(this, new StringEventArgs(dlgOpen.FileName));
            }
        }

        /// <summary>
        /// A map that has no file yet is saved as a new file. The menu takes no focus, so the
        /// focused cell's edit is sent first, as leaving the cell would.
        /// </summary>
        protected void HandleSaveClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_title))
            {
                HandleSaveAsClick(sender, e);
            }
            else
            {
                HandleCellLeave(_cells[_currentSet, _currentSlot], e);
                SaveFile?.Invoke(this, EventArgs.Empty);
            }
        }

        protected void HandleSaveAsClick(object sender, EventArgs e)
        {
            // The edit is sent before the dialog shows, so it reaches the view-model even when
            // Save As is cancelled.
            HandleCellLeave(_cells[_currentSet, _currentSlot], e);
            if (dlgSave.ShowDialog(this) == DialogResult.OK)
            {
                SaveAs?.Invoke(this, new StringEventArgs(dlgSave.FileName));
            }
        }

        protected void HandleExitClick(object sender, EventArgs e)
        {
            Close();
        }

        protected void HandleSpellsClick(object sender, EventArgs e)
        {
            ShowSpells?.Invoke(this, EventArgs.Empty);
        }

        protected void HandleKeybindsClick(object sender, EventArgs e)
        {
            ShowKeybinds?.Invoke(this, EventArgs.Empty);
        }

        protected void HandleSettingsClick(object sender, EventArgs e)
        {
            ShowSettings?.Invoke(this, EventArgs.Empty);
        }

        protected void HandleListenChanged(object sender, EventArgs e)
        {
            ListenChanged?.Invoke(this, new BoolEventArgs(chkListen.Checked));
        }

        protected void HandleShown(object sender, EventArgs e)
        {
            MainShown?.Invoke(this, EventArgs.Empty);
        }

        protected void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            // The same arguments go on, so a MainClosing handler that sets Cancel stops the close.
            MainClosing?.Invoke(this, e);
        }
    }
}
