namespace SpellSpeak.Views
{
    partial class dlgKeybinds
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
            this.colPhrase = new System.Windows.Forms.ColumnHeader();
            this.colKey = new System.Windows.Forms.ColumnHeader();
            this.lvKeybinds = new System.Windows.Forms.ListView();
            this.lblPhrase = new System.Windows.Forms.Label();
            this.txtPhrase = new System.Windows.Forms.TextBox();
            this.cboKey = new System.Windows.Forms.ComboBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.grpShield = new System.Windows.Forms.GroupBox();
            this.lblShieldPhrase = new System.Windows.Forms.Label();
            this.txtShieldPhrase = new System.Windows.Forms.TextBox();
            this.lblShieldKey = new System.Windows.Forms.Label();
            this.cboShieldKey = new System.Windows.Forms.ComboBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.nudDuration = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudDuration)).BeginInit();
            this.grpShield.SuspendLayout();
            this.SuspendLayout();
            // 
            // colPhrase
            // 
            this.colPhrase.Text = "Phrase";
            this.colPhrase.Width = 180;
            // 
            // colKey
            // 
            this.colKey.Text = "Key";
            this.colKey.Width = 90;
            // 
            // lvKeybinds
            // 
            this.lvKeybinds.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPhrase,
            this.colKey});
            this.lvKeybinds.FullRowSelect = true;
            this.lvKeybinds.HideSelection = false;
            this.lvKeybinds.Location = new System.Drawing.Point(12, 12);
            this.lvKeybinds.MultiSelect = false;
            this.lvKeybinds.Name = "lvKeybinds";
            this.lvKeybinds.Size = new System.Drawing.Size(300, 180);
            this.lvKeybinds.TabIndex = 0;
            this.lvKeybinds.UseCompatibleStateImageBehavior = false;
            this.lvKeybinds.View = System.Windows.Forms.View.Details;
            this.lvKeybinds.SelectedIndexChanged += new System.EventHandler(this.HandleSelectedIndexChanged);
            // 
            // lblPhrase
            // 
            this.lblPhrase.AutoSize = true;
            this.lblPhrase.Location = new System.Drawing.Point(12, 204);
            this.lblPhrase.Name = "lblPhrase";
            this.lblPhrase.Size = new System.Drawing.Size(43, 13);
            this.lblPhrase.Text = "Phrase:";
            // 
            // txtPhrase
            // 
            this.txtPhrase.Location = new System.Drawing.Point(60, 201);
            this.txtPhrase.Name = "txtPhrase";
            this.txtPhrase.Size = new System.Drawing.Size(120, 20);
            this.txtPhrase.TabIndex = 1;
            // 
            // cboKey
            // 
            this.cboKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKey.FormattingEnabled = true;
            this.cboKey.Location = new System.Drawing.Point(186, 201);
            this.cboKey.Name = "cboKey";
            this.cboKey.Size = new System.Drawing.Size(126, 21);
            this.cboKey.TabIndex = 2;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(156, 228);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 3;
            this.btnSet.Text = "Set Key";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.HandleSetClick);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(237, 228);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.HandleRemoveClick);
            // 
            // grpShield
            // 
            this.grpShield.Controls.Add(this.lblShieldPhrase);
            this.grpShield.Controls.Add(this.txtShieldPhrase);
            this.grpShield.Controls.Add(this.lblShieldKey);
            this.grpShield.Controls.Add(this.cboShieldKey);
            this.grpShield.Controls.Add(this.lblDuration);
            this.grpShield.Controls.Add(this.nudDuration);
            this.grpShield.Location = new System.Drawing.Point(12, 262);
            this.grpShield.Name = "grpShield";
            this.grpShield.Size = new System.Drawing.Size(300, 80);
            this.grpShield.TabIndex = 5;
            this.grpShield.Text = "Shield";
            // 
            // lblShieldPhrase
            // 
            this.lblShieldPhrase.AutoSize = true;
            this.lblShieldPhrase.Location = new System.Drawing.Point(6, 22);
            this.lblShieldPhrase.Name = "lblShieldPhrase";
            this.lblShieldPhrase.Size = new System.Drawing.Size(43, 13);
            this.lblShieldPhrase.Text = "Phrase:";
            // 
            // txtShieldPhrase
            // 
            this.txtShieldPhrase.Location = new System.Drawing.Point(60, 19);
            this.txtShieldPhrase.Name = "txtShieldPhrase";
            this.txtShieldPhrase.Size = new System.Drawing.Size(120, 20);
            this.txtShieldPhrase.TabIndex = 6;
            this.txtShieldPhrase.TextChanged += new System.EventHandler(this.HandleShieldChanged);
            // 
            // lblShieldKey
            // 
            this.lblShieldKey.AutoSize = true;
            this.lblShieldKey.Location = new System.Drawing.Point(186, 22);
            this.lblShieldKey.Name = "lblShieldKey";
            this.lblShieldKey.Size = new System.Drawing.Size(28, 13);
            this.lblShieldKey.Text = "Key:";
            // 
            // cboShieldKey
            // 
            this.cboShieldKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShieldKey.FormattingEnabled = true;
            this.cboShieldKey.Location = new System.Drawing.Point(220, 19);
            this.cboShieldKey.Name = "cboShieldKey";
            this.cboShieldKey.Size = new System.Drawing.Size(74, 21);
            this.cboShieldKey.TabIndex = 7;
            this.cboShieldKey.SelectedIndexChanged += new System.EventHandler(this.HandleShieldChanged);
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(6, 52);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(97, 13);
            this.lblDuration.Text = "Hold for (seconds):";
            // 
            // nudDuration
            // 
            this.nudDuration.DecimalPlaces = 1;
            this.nudDuration.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudDuration.Location = new System.Drawing.Point(120, 50);
            this.nudDuration.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudDuration.Name = "nudDuration";
            this.nudDuration.Size = new System.Drawing.Size(60, 20);
            this.nudDuration.TabIndex = 8;
            this.nudDuration.ValueChanged += new System.EventHandler(this.HandleShieldChanged);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(156, 354);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 354);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // dlgKeybinds
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 389);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpShield);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.cboKey);
            this.Controls.Add(this.txtPhrase);
            this.Controls.Add(this.lblPhrase);
            this.Controls.Add(this.lvKeybinds);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgKeybinds";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Key Bindings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudDuration)).EndInit();
            this.grpShield.ResumeLayout(false);
            this.grpShield.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ColumnHeader colPhrase;
        private System.Windows.Forms.ColumnHeader colKey;
        private System.Windows.Forms.ListView lvKeybinds;
        private System.Windows.Forms.Label lblPhrase;
        private System.Windows.Forms.TextBox txtPhrase;
        private System.Windows.Forms.ComboBox cboKey;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.GroupBox grpShield;
        private System.Windows.Forms.Label lblShieldPhrase;
        private System.Windows.Forms.TextBox txtShieldPhrase;
        private System.Windows.Forms.Label lblShieldKey;
        private System.Windows.Forms.ComboBox cboShieldKey;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.NumericUpDown nudDuration;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
