namespace SpellSpeak.Views
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSpells = new System.Windows.Forms.Button();
            this.btnKeybinds = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.chkListen = new System.Windows.Forms.CheckBox();
            this.lblCasting = new System.Windows.Forms.Label();
            this.lblSlot1 = new System.Windows.Forms.Label();
            this.lblSlot2 = new System.Windows.Forms.Label();
            this.lblSlot3 = new System.Windows.Forms.Label();
            this.lblSlot4 = new System.Windows.Forms.Label();
            this.lblSet1 = new System.Windows.Forms.Label();
            this.lblSet2 = new System.Windows.Forms.Label();
            this.lblSet3 = new System.Windows.Forms.Label();
            this.lblSet4 = new System.Windows.Forms.Label();
            this.txtSpell11 = new System.Windows.Forms.TextBox();
            this.txtSpell12 = new System.Windows.Forms.TextBox();
            this.txtSpell13 = new System.Windows.Forms.TextBox();
            this.txtSpell14 = new System.Windows.Forms.TextBox();
            this.txtSpell21 = new System.Windows.Forms.TextBox();
            this.txtSpell22 = new System.Windows.Forms.TextBox();
            this.txtSpell23 = new System.Windows.Forms.TextBox();
            this.txtSpell24 = new System.Windows.Forms.TextBox();
            this.txtSpell31 = new System.Windows.Forms.TextBox();
            this.txtSpell32 = new System.Windows.Forms.TextBox();
            this.txtSpell33 = new System.Windows.Forms.TextBox();
            this.txtSpell34 = new System.Windows.Forms.TextBox();
            this.txtSpell41 = new System.Windows.Forms.TextBox();
            this.txtSpell42 = new System.Windows.Forms.TextBox();
            this.txtSpell43 = new System.Windows.Forms.TextBox();
            this.txtSpell44 = new System.Windows.Forms.TextBox();
            this.pnlFrame = new System.Windows.Forms.Panel();
            this.lblPhraseCaption = new System.Windows.Forms.Label();
            this.lblPhrase = new System.Windows.Forms.Label();
            this.lblSentCaption = new System.Windows.Forms.Label();
            this.lblSent = new System.Windows.Forms.Label();
            this.statusMain = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.menuMain.SuspendLayout();
            this.statusMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(444, 24);
            this.menuMain.TabIndex = 0;
            this.menuMain.Text = "menuMain";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNew,
            this.mnuOpen,
            this.mnuSave,
            this.mnuSaveAs,
            this.mnuSeparator,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuNew
            // 
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuNew.Size = new System.Drawing.Size(155, 22);
            this.mnuNew.Text = "&New";
            this.mnuNew.Click += new System.EventHandler(this.HandleNewClick);
            // 
            // mnuOpen
            // 
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuOpen.Size = new System.Drawing.Size(155, 22);
            this.mnuOpen.Text = "&Open...";
            this.mnuOpen.Click += new System.EventHandler(this.HandleOpenClick);
            // 
            // mnuSave
            // 
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuSave.Size = new System.Drawing.Size(155, 22);
            this.mnuSave.Text = "&Save";
            this.mnuSave.Click += new System.EventHandler(this.HandleSaveClick);
            // 
            // mnuSaveAs
            // 
            this.mnuSaveAs.Name = "mnuSaveAs";
            this.mnuSaveAs.Size = new System.Drawing.Size(155, 22);
            this.mnuSaveAs.Text = "Save &As...";
            this.mnuSaveAs.Click += new System.EventHandler(this.HandleSaveAsClick);
            // 
            // mnuSeparator
            // 
            this.mnuSeparator.Name = "mnuSeparator";
            this.mnuSeparator.Size = new System.Drawing.Size(152, 6);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(155, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.HandleExitClick);
            // 
            // btnSpells
            // 
            this.btnSpells.Location = new System.Drawing.Point(12, 32);
            this.btnSpells.Name = "btnSpells";
            this.btnSpells.Size = new System.Drawing.Size(75, 23);
            this.btnSpells.TabIndex = 1;
            this.btnSpells.Text = "Spells";
            this.btnSpells.UseVisualStyleBackColor = true;
            this.btnSpells.Click += new System.EventHandler(this.HandleSpellsClick);
            // 
            // btnKeybinds
            // 
            this.btnKeybinds.Location = new System.Drawing.Point(93, 32);
            this.btnKeybinds.Name = "btnKeybinds";
            this.btnKeybinds.Size = new System.Drawing.Size(75, 23);
            this.btnKeybinds.TabIndex = 2;
            this.btnKeybinds.Text = "Keybinds";
            this.btnKeybinds.UseVisualStyleBackColor = true;
            this.btnKeybinds.Click += new System.EventHandler(this.HandleKeybindsClick);
            // 
            // btnSettings
            // 
            this.btnSettings.Location = new System.Drawing.Point(174, 32);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 3;
            this.btnSettings.Text = "Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.HandleSettingsClick);
            // 
            // chkListen
            // 
            this.chkListen.Location = new System.Drawing.Point(260, 35);
            this.chkListen.Name = "chkListen";
            this.chkListen.Size = new System.Drawing.Size(75, 23);
            this.chkListen.TabIndex = 4;
            this.chkListen.Text = "Listen";
            this.chkListen.UseVisualStyleBackColor = true;
            this.chkListen.CheckedChanged += new System.EventHandler(this.HandleListenChanged);
            // 
            // lblCasting
            // 
            this.lblCasting.Location = new System.Drawing.Point(340, 37);
            this.lblCasting.Name = "lblCasting";
            this.lblCasting.Size = new System.Drawing.Size(92, 13);
            this.lblCasting.Text = "Wand out";
            this.lblCasting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSlot1
            // 
            this.lblSlot1.Location = new System.Drawing.Point(46, 68);
            this.lblSlot1.Name = "lblSlot1";
            this.lblSlot1.Size = new System.Drawing.Size(88, 13);
            this.lblSlot1.Text = "Slot 1";
            this.lblSlot1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSlot2
            // 
            this.lblSlot2.Location = new System.Drawing.Point(143, 68);
            this.lblSlot2.Name = "lblSlot2";
            this.lblSlot2.Size = new System.Drawing.Size(88, 13);
            this.lblSlot2.Text = "Slot 2";
            this.lblSlot2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSlot3
            // 
            this.lblSlot3.Location = new System.Drawing.Point(240, 68);
            this.lblSlot3.Name = "lblSlot3";
            this.lblSlot3.Size = new System.Drawing.Size(88, 13);
            this.lblSlot3.Text = "Slot 3";
            this.lblSlot3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSlot4
            // 
            this.lblSlot4.Location = new System.Drawing.Point(337, 68);
            this.lblSlot4.Name = "lblSlot4";
            this.lblSlot4.Size = new System.Drawing.Size(88, 13);
            this.lblSlot4.Text = "Slot 4";
            this.lblSlot4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSet1
            // 
            this.lblSet1.Location = new System.Drawing.Point(12, 93);
            this.lblSet1.Name = "lblSet1";
            this.lblSet1.Size = new System.Drawing.Size(28, 13);
            this.lblSet1.Text = "F1";
            // 
            // lblSet2
            // 
            this.lblSet2.Location = new System.Drawing.Point(12, 123);
            this.lblSet2.Name = "lblSet2";
            this.lblSet2.Size = new System.Drawing.Size(28, 13);
            this.lblSet2.Text = "F2";
            // 
            // lblSet3
            // 
            this.lblSet3.Location = new System.Drawing.Point(12, 153);
            this.lblSet3.Name = "lblSet3";
            this.lblSet3.Size = new System.Drawing.Size(28, 13);
            this.lblSet3.Text = "F3";
            // 
            // lblSet4
            // 
            this.lblSet4.Location = new System.Drawing.Point(12, 183);
            this.lblSet4.Name = "lblSet4";
            this.lblSet4.Size = new System.Drawing.Size(28, 13);
            this.lblSet4.Text = "F4";
            // 
            // txtSpell11
            // 
            this.txtSpell11.Location = new System.Drawing.Point(46, 90);
            this.txtSpell11.Name = "txtSpell11";
            this.txtSpell11.Size = new System.Drawing.Size(88, 20);
            this.txtSpell11.TabIndex = 5;
            this.txtSpell11.Enter += new System.EventHandler(this.HandleCellEnter);
            this.txtSpell11.Leave += new System.EventHandler(this.HandleCellLeave);
            // 
            // txtSpell12
            // 
            this.txtSpell12.Location = new System.Drawing.Point(143, 90);
            this.txtSpell12.Name = "txtSpell12";
            this.txtSpell12.Size = new System.Drawing.Size(88, 20);
            this.txtSpell12.TabIndex = 6;
            this.txtSpell12.Enter += new System.EventHandler(this.HandleCellEnter);
            this.txtSpell12.Leave += new System.EventHandler(this.HandleCellLeave);
            // 
            // txtSpell13
            // 
            this.txtSpell13.Location = new System.Drawing.Point(240, 90);
            this.txtSpell13.Name = "txtSpell13";
            this.txtSpell13.Size = new System.Drawing.Size(88, 20);
            this.txtSpell13.TabIndex = 7;
            this.txtSpell13.Enter += new System.EventHandler(this.HandleCellEnter);
            this.txtSpell13.Leave += new System.EventHandler(this.HandleCellLeave);
            // 
            // txtSpell14
            // 
            this.txtSpell14.Location = new System.Drawing.Point(337, 90);
            this.txtSpell14.Name = "txtSpell14";
            this.txtSpell14.Size = new System.Drawing.Size(88, 20);
            this.txtSpell14.TabIndex = 8;
            this.txtSpell14.Enter += new System.EventHandler(this.HandleCellEnter);
            this.txtSpell14.Leave += new System.EventHandler(this.HandleCellLeave);
            // 
            // txtSpell21
            // 
            this.txtSpell21.Location = new System.Drawing.Point(46, 120);
            this.txtSpell21.Name = "txtSpell21";
            this.txtSpell21.Size = new System.Drawing.Size(88, 20);
            this.txtSpell21.TabIndex = 9;
            this.txtSpell21.Enter += new System.EventHandler(this.HandleCellEnter);
            this.txtSpell21.Leave += new System.EventHandler(this.HandleCellLeave);
            // 
            // txtSpell22
            // 
            this.txtSpell22.Location = new System.Drawing.Point(143, 120);
            this.txtSpell22.Name = "txtSpell22";
            this.txtSpell22.Size = new System.Drawing.Size(88, 20);
            this.txtSpell22.TabIndex = 10;
            this.txtSpell22.Enter += new System.EventHandler(this.HandleCellEnter);
            this.txtSpell22.Leave += new System.EventHandler(this.HandleCellLeave);
            // 
            // txtSpell23
            // 
            this.txtSpell23.Location = new System.Drawing.Point(240, 120);
            this.txtSpell23.Name = "txtSpell23";
            this.txtSpell23.Size = new System.Drawing.Size(88, 20);
            this.txtSpell23.TabIndex = 11;
            this.txtSpell23.Enter += new System.EventHandler(this.HandleCellEnter);
            this.txtSpell23.Leave += new System.EventHandler(this.HandleCellLeave);
            // 
            // txtSpell24
            // 
            this.txtSpell24.Location = new System.Drawing.Point(337, 120);
            this.txtSpell24.Name = "txtSpell24";
            this.txtSpell24.Size = new System.Drawing.Size(88, 20);
            this.txtSpell24.TabIndex = 12;
            this.txtSpell24.Enter += new System.EventHandler(this.HandleCellEnter);
            this.txtSpell24.Leave += new System.EventHandler(this.HandleCellLeave);
            // 
            // txtSpell31
            // 
            this.txtSpell31.Location = new System.Drawing.Point(46, 150);
            this.txtSpell31.Name = "txtSpell31";
            this.txtSpell31.Size = new System.Drawing.Size(88, 20);
            this.txtSpell31.TabIndex = 13;
            this.txtSpell31.Enter += new System.EventHandler(this.HandleCellEnter);
            this.txtSpell31.Leave += new System.EventHandler(this.HandleCellLeave);
            // 
            // txtSpell32
            // 
            this.txtSpell32.Location = new System.Drawing.Point(143, 150);
            this.txtSpell32.Name = "txtSpell32";
            this.txtSpell32.Size = new System.Drawing.Size(88, 20);
            this.txtSpell32.TabIndex = 14;
            this.txtSpell32.Enter += new System.EventHandler(this.HandleCellEnter);
            this.txtSpell32.Leave += new System.EventHandler(this.HandleCellLeave);
            // 
            // txtSpell33
            // 
            this.txtSpell33.Location = new System.Drawing.Point(240, 150);
            this.txtSpell33.Name = "txtSpell33";
            this.txtSpell33.Size = new System.Drawing.Size(88, 20);
            this.txtSpell33.TabIndex = 15;
            this.txtSpell33.Enter += new System.EventHandler(this.HandleCellEnter);
            this.txtSpell33.Leave += new System.EventHandler(this.HandleCellLeave);
            // 
            // txtSpell34
            // 
            this.txtSpell34.Location = new System.Drawing.Point(337, 150);
            this.txtSpell34.Name = "txtSpell34";
            this.txtSpell34.Size = new System.Drawing.Size(88, 20);
            this.txtSpell34.TabIndex = 16;
            this.txtSpell34.Enter += new System.EventHandler(this.HandleCellEnter);
            this.txtSpell34.Leave += new System.EventHandler(this.HandleCellLeave);
            // 
            // txtSpell41
            // 
            this.txtSpell41.Location = new System.Drawing.Point(46, 180);
            this.txtSpell41.Name = "txtSpell41";
            this.txtSpell41.Size = new System.Drawing.Size(88, 20);
            this.txtSpell41.TabIndex = 17;
            this.txtSpell41.Enter += new System.EventHandler(this.HandleCellEnter);
            this.txtSpell41.Leave += new System.EventHandler(this.HandleCellLeave);
            // 
            // txtSpell42
            // 
            this.txtSpell42.Location = new System.Drawing.Point(143, 180);
            this.txtSpell42.Name = "txtSpell42";
            this.txtSpell42.Size = new System.Drawing.Size(88, 20);
            this.txtSpell42.TabIndex = 18;
            this.txtSpell42.Enter += new System.EventHandler(this.HandleCellEnter);
            this.txtSpell42.Leave += new System.EventHandler(this.HandleCellLeave);
            // 
            // txtSpell43
            // 
            this.txtSpell43.Location = new System.Drawing.Point(240, 180);
            this.txtSpell43.Name = "txtSpell43";
            this.txtSpell43.Size = new System.Drawing.Size(88, 20);
            this.txtSpell43.TabIndex = 19;
            this.txtSpell43.Enter += new System.EventHandler(this.HandleCellEnter);
            this.txtSpell43.Leave += new System.EventHandler(this.HandleCellLeave);
            // 
            // txtSpell44
            // 
            this.txtSpell44.Location = new System.Drawing.Point(337, 180);
            this.txtSpell44.Name = "txtSpell44";
            this.txtSpell44.Size = new System.Drawing.Size(88, 20);
            this.txtSpell44.TabIndex = 20;
            this.txtSpell44.Enter += new System.EventHandler(this.HandleCellEnter);
            this.txtSpell44.Leave += new System.EventHandler(this.HandleCellLeave);
            // 
            // pnlFrame
            // 
            this.pnlFrame.BackColor = System.Drawing.Color.OrangeRed;
            this.pnlFrame.Location = new System.Drawing.Point(43, 87);
            this.pnlFrame.Name = "pnlFrame";
            this.pnlFrame.Size = new System.Drawing.Size(94, 26);
            this.pnlFrame.TabIndex = 21;
            this.pnlFrame.Visible = false;
            // 
            // lblPhraseCaption
            // 
            this.lblPhraseCaption.AutoSize = true;
            this.lblPhraseCaption.Location = new System.Drawing.Point(12, 222);
            this.lblPhraseCaption.Name = "lblPhraseCaption";
            this.lblPhraseCaption.Size = new System.Drawing.Size(41, 13);
            this.lblPhraseCaption.Text = "Heard:";
            // 
            // lblSentCaption
            // 
            this.lblSentCaption.AutoSize = true;
            this.lblSentCaption.Location = new System.Drawing.Point(12, 244);
            this.lblSentCaption.Name = "lblSentCaption";
            this.lblSentCaption.Size = new System.Drawing.Size(41, 13);
            this.lblSentCaption.Text = "Sent:";
            // 
            // lblPhrase
            // 
            this.lblPhrase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPhrase.Location = new System.Drawing.Point(60, 222);
            this.lblPhrase.Name = "lblPhrase";
            this.lblPhrase.Size = new System.Drawing.Size(372, 13);
            // 
            // lblSent
            // 
            this.lblSent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSent.Location = new System.Drawing.Point(60, 244);
            this.lblSent.Name = "lblSent";
            this.lblSent.Size = new System.Drawing.Size(372, 13);
            // 
            // statusMain
            // 
            this.statusMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.statusMain.Location = new System.Drawing.Point(0, 270);
            this.statusMain.Name = "statusMain";
            this.statusMain.Size = new System.Drawing.Size(444, 22);
            this.statusMain.TabIndex = 22;
            this.statusMain.Text = "statusMain";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(39, 17);
            this.lblStatus.Text = "Ready";
            // 
            // dlgOpen
            // 
            this.dlgOpen.Filter = "Spell maps (*.map)|*.map|All files (*.*)|*.*";
            this.dlgOpen.Title = "Open a spell map";
            // 
            // dlgSave
            // 
            this.dlgSave.DefaultExt = "map";
            this.dlgSave.Filter = "Spell maps (*.map)|*.map|All files (*.*)|*.*";
            this.dlgSave.Title = "Save the spell map";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 292);
            this.Controls.Add(this.statusMain);
            this.Controls.Add(this.lblSent);
            this.Controls.Add(this.lblSentCaption);
            this.Controls.Add(this.lblPhrase);
            this.Controls.Add(this.lblPhraseCaption);
            this.Controls.Add(this.txtSpell44);
            this.Controls.Add(this.txtSpell43);
            this.Controls.Add(this.txtSpell42);
            this.Controls.Add(this.txtSpell41);
            this.Controls.Add(this.txtSpell34);
            this.Controls.Add(this.txtSpell33);
            this.Controls.Add(this.txtSpell32);
            this.Controls.Add(this.txtSpell31);
            this.Controls.Add(this.txtSpell24);
            this.Controls.Add(this.txtSpell23);
            this.Controls.Add(this.txtSpell22);
            this.Controls.Add(this.txtSpell21);
            this.Controls.Add(this.txtSpell14);
            this.Controls.Add(this.txtSpell13);
            this.Controls.Add(this.txtSpell12);
            this.Controls.Add(this.txtSpell11);
            this.Controls.Add(this.lblSet4);
            this.Controls.Add(this.lblSet3);
            this.Controls.Add(this.lblSet2);
            this.Controls.Add(this.lblSet1);
            this.Controls.Add(this.lblSlot4);
            this.Controls.Add(this.lblSlot3);
            this.Controls.Add(this.lblSlot2);
            this.Controls.Add(this.lblSlot1);
            this.Controls.Add(this.lblCasting);
            this.Controls.Add(this.chkListen);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnKeybinds);
            this.Controls.Add(this.btnSpells);
            this.Controls.Add(this.menuMain);
            this.Controls.Add(this.pnlFrame);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuMain;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SpellSpeak";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
            this.Shown += new System.EventHandler(this.HandleShown);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.statusMain.ResumeLayout(false);
            this.statusMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuNew;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuSave;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveAs;
        private System.Windows.Forms.ToolStripSeparator mnuSeparator;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.Button btnSpells;
        private System.Windows.Forms.Button btnKeybinds;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.CheckBox chkListen;
        private System.Windows.Forms.Label lblCasting;
        private System.Windows.Forms.Label lblSlot1;
        private System.Windows.Forms.Label lblSlot2;
        private System.Windows.Forms.Label lblSlot3;
        private System.Windows.Forms.Label lblSlot4;
        private System.Windows.Forms.Label lblSet1;
        private System.Windows.Forms.Label lblSet2;
        private System.Windows.Forms.Label lblSet3;
        private System.Windows.Forms.Label lblSet4;
        private System.Windows.Forms.TextBox txtSpell11;
        private System.Windows.Forms.TextBox txtSpell12;
        private System.Windows.Forms.TextBox txtSpell13;
        private System.Windows.Forms.TextBox txtSpell14;
        private System.Windows.Forms.TextBox txtSpell21;
        private System.Windows.Forms.TextBox txtSpell22;
        private System.Windows.Forms.TextBox txtSpell23;
        private System.Windows.Forms.TextBox txtSpell24;
        private System.Windows.Forms.TextBox txtSpell31;
        private System.Windows.Forms.TextBox txtSpell32;
        private System.Windows.Forms.TextBox txtSpell33;
        private System.Windows.Forms.TextBox txtSpell34;
        private System.Windows.Forms.TextBox txtSpell41;
        private System.Windows.Forms.TextBox txtSpell42;
        private System.Windows.Forms.TextBox txtSpell43;
        private System.Windows.Forms.TextBox txtSpell44;
        private System.Windows.Forms.Panel pnlFrame;
        private System.Windows.Forms.Label lblPhraseCaption;
        private System.Windows.Forms.Label lblPhrase;
        private System.Windows.Forms.Label lblSentCaption;
        private System.Windows.Forms.Label lblSent;
        private System.Windows.Forms.StatusStrip statusMain;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
        private System.Windows.Forms.SaveFileDialog dlgSave;
    }
}
