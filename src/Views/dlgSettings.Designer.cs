namespace SpellSpeak.Views
{
    partial class dlgSettings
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
            this.chkAutoListen = new System.Windows.Forms.CheckBox();
            this.chkAutoSave = new System.Windows.Forms.CheckBox();
            this.chkUseVoice = new System.Windows.Forms.CheckBox();
            this.chkTellMe = new System.Windows.Forms.CheckBox();
            this.chkFocusFrame = new System.Windows.Forms.CheckBox();
            this.chkAutoAHK = new System.Windows.Forms.CheckBox();
            this.lblAHKLocation = new System.Windows.Forms.Label();
            this.txtAHKLocation = new System.Windows.Forms.TextBox();
            this.btnBrowseAHK = new System.Windows.Forms.Button();
            this.lblScriptLocation = new System.Windows.Forms.Label();
            this.txtScriptLocation = new System.Windows.Forms.TextBox();
            this.btnBrowseScript = new System.Windows.Forms.Button();
            this.btnVoice = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dlgFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.dlgScript = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // chkAutoListen
            // 
            this.chkAutoListen.AutoSize = true;
            this.chkAutoListen.Location = new System.Drawing.Point(12, 12);
            this.chkAutoListen.Name = "chkAutoListen";
            this.chkAutoListen.Size = new System.Drawing.Size(250, 17);
            this.chkAutoListen.TabIndex = 0;
            this.chkAutoListen.Text = "Listen at start";
            this.chkAutoListen.UseVisualStyleBackColor = true;
            // 
            // chkAutoSave
            // 
            this.chkAutoSave.AutoSize = true;
            this.chkAutoSave.Location = new System.Drawing.Point(12, 35);
            this.chkAutoSave.Name = "chkAutoSave";
            this.chkAutoSave.Size = new System.Drawing.Size(250, 17);
            this.chkAutoSave.TabIndex = 1;
            this.chkAutoSave.Text = "Save the map when spells are changed by voice";
            this.chkAutoSave.UseVisualStyleBackColor = true;
            // 
            // chkUseVoice
            // 
            this.chkUseVoice.AutoSize = true;
            this.chkUseVoice.Location = new System.Drawing.Point(12, 58);
            this.chkUseVoice.Name = "chkUseVoice";
            this.chkUseVoice.Size = new System.Drawing.Size(250, 17);
            this.chkUseVoice.TabIndex = 2;
            this.chkUseVoice.Text = "Use voice";
            this.chkUseVoice.UseVisualStyleBackColor = true;
            // 
            // chkTellMe
            // 
            this.chkTellMe.AutoSize = true;
            this.chkTellMe.Location = new System.Drawing.Point(12, 81);
            this.chkTellMe.Name = "chkTellMe";
            this.chkTellMe.Size = new System.Drawing.Size(250, 17);
            this.chkTellMe.TabIndex = 3;
            this.chkTellMe.Text = "Tell me when a spell is not in a set";
            this.chkTellMe.UseVisualStyleBackColor = true;
            // 
            // chkFocusFrame
            // 
            this.chkFocusFrame.AutoSize = true;
            this.chkFocusFrame.Location = new System.Drawing.Point(12, 104);
            this.chkFocusFrame.Name = "chkFocusFrame";
            this.chkFocusFrame.Size = new System.Drawing.Size(250, 17);
            this.chkFocusFrame.TabIndex = 4;
            this.chkFocusFrame.Text = "Frame the current cell";
            this.chkFocusFrame.UseVisualStyleBackColor = true;
            // 
            // chkAutoAHK
            // 
            this.chkAutoAHK.AutoSize = true;
            this.chkAutoAHK.Location = new System.Drawing.Point(12, 127);
            this.chkAutoAHK.Name = "chkAutoAHK";
            this.chkAutoAHK.Size = new System.Drawing.Size(250, 17);
            this.chkAutoAHK.TabIndex = 5;
            this.chkAutoAHK.Text = "Start AutoHotkey with the program";
            this.chkAutoAHK.UseVisualStyleBackColor = true;
            // 
            // lblAHKLocation
            // 
            this.lblAHKLocation.AutoSize = true;
            this.lblAHKLocation.Location = new System.Drawing.Point(12, 159);
            this.lblAHKLocation.Name = "lblAHKLocation";
            this.lblAHKLocation.Size = new System.Drawing.Size(93, 13);
            this.lblAHKLocation.Text = "AutoHotkey folder:";
            // 
            // txtAHKLocation
            // 
            this.txtAHKLocation.Location = new System.Drawing.Point(120, 156);
            this.txtAHKLocation.Name = "txtAHKLocation";
            this.txtAHKLocation.Size = new System.Drawing.Size(200, 20);
            this.txtAHKLocation.TabIndex = 6;
            // 
            // btnBrowseAHK
            // 
            this.btnBrowseAHK.Location = new System.Drawing.Point(326, 155);
            this.btnBrowseAHK.Name = "btnBrowseAHK";
            this.btnBrowseAHK.Size = new System.Drawing.Size(30, 23);
            this.btnBrowseAHK.TabIndex = 7;
            this.btnBrowseAHK.Text = "...";
            this.btnBrowseAHK.UseVisualStyleBackColor = true;
            this.btnBrowseAHK.Click += new System.EventHandler(this.HandleBrowseAHKClick);
            // 
            // lblScriptLocation
            // 
            this.lblScriptLocation.AutoSize = true;
            this.lblScriptLocation.Location = new System.Drawing.Point(12, 187);
            this.lblScriptLocation.Name = "lblScriptLocation";
            this.lblScriptLocation.Size = new System.Drawing.Size(92, 13);
            this.lblScriptLocation.Text = "AutoHotkey script:";
            // 
            // txtScriptLocation
            // 
            this.txtScriptLocation.Location = new System.Drawing.Point(120, 184);
            this.txtScriptLocation.Name = "txtScriptLocation";
            this.txtScriptLocation.Size = new System.Drawing.Size(200, 20);
            this.txtScriptLocation.TabIndex = 8;
            // 
            // btnBrowseScript
            // 
            this.btnBrowseScript.Location = new System.Drawing.Point(326, 183);
            this.btnBrowseScript.Name = "btnBrowseScript";
            this.btnBrowseScript.Size = new System.Drawing.Size(30, 23);
            this.btnBrowseScript.TabIndex = 9;
            this.btnBrowseScript.Text = "...";
            this.btnBrowseScript.UseVisualStyleBackColor = true;
            this.btnBrowseScript.Click += new System.EventHandler(this.HandleBrowseScriptClick);
            // 
            // btnVoice
            // 
            this.btnVoice.Location = new System.Drawing.Point(12, 224);
            this.btnVoice.Name = "btnVoice";
            this.btnVoice.Size = new System.Drawing.Size(75, 23);
            this.btnVoice.TabIndex = 10;
            this.btnVoice.Text = "Voice...";
            this.btnVoice.UseVisualStyleBackColor = true;
            this.btnVoice.Click += new System.EventHandler(this.HandleVoiceClick);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(200, 224);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(281, 224);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // dlgFolder
            // 
            this.dlgFolder.Description = "Choose the AutoHotkey folder";
            // 
            // dlgScript
            // 
            this.dlgScript.Filter = "AutoHotkey scripts (*.ahk)|*.ahk|All files (*.*)|*.*";
            this.dlgScript.Title = "Choose the AutoHotkey script";
            // 
            // dlgSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(368, 259);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnVoice);
            this.Controls.Add(this.btnBrowseScript);
            this.Controls.Add(this.txtScriptLocation);
            this.Controls.Add(this.lblScriptLocation);
            this.Controls.Add(this.btnBrowseAHK);
            this.Controls.Add(this.txtAHKLocation);
            this.Controls.Add(this.lblAHKLocation);
            this.Controls.Add(this.chkAutoAHK);
            this.Controls.Add(this.chkFocusFrame);
            this.Controls.Add(this.chkTellMe);
            this.Controls.Add(this.chkUseVoice);
            this.Controls.Add(this.chkAutoSave);
            this.Controls.Add(this.chkAutoListen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkAutoListen;
        private System.Windows.Forms.CheckBox chkAutoSave;
        private System.Windows.Forms.CheckBox chkUseVoice;
        private System.Windows.Forms.CheckBox chkTellMe;
        private System.Windows.Forms.CheckBox chkFocusFrame;
        private System.Windows.Forms.CheckBox chkAutoAHK;
        private System.Windows.Forms.Label lblAHKLocation;
        private System.Windows.Forms.TextBox txtAHKLocation;
        private System.Windows.Forms.Button btnBrowseAHK;
        private System.Windows.Forms.Label lblScriptLocation;
        private System.Windows.Forms.TextBox txtScriptLocation;
        private System.Windows.Forms.Button btnBrowseScript;
        private System.Windows.Forms.Button btnVoice;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog dlgFolder;
        private System.Windows.Forms.OpenFileDialog dlgScript;
    }
}
