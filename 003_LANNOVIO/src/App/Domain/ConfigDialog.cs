using System;
using System.Windows.Forms;

namespace App.Domain
{
    /// <summary>
    /// The tray Settings dialog: edits the StartupFlags switches; Reset restores their defaults.
    /// </summary>
    internal class ConfigDialog : Form
    {
        private CheckBox loggingCheckBox;
        private CheckBox runAtStartupCheckBox;
        private CheckBox verboseCheckBox;
        private Button okButton;
        private Button cancelButton;
        private Button resetButton;

        internal ConfigDialog()
        {
            InitializeComponent();
            ShowFlags();
        }

        private void ShowFlags()
        {
            loggingCheckBox.Checked = StartupFlags.LoggingEnabled;
            runAtStartupCheckBox.Checked = StartupFlags.RunAtStartup;
            verboseCheckBox.Checked = StartupFlags.VerboseMode;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            StartupFlags.LoggingEnabled = loggingCheckBox.Checked;
            StartupFlags.RunAtStartup = runAtStartupCheckBox.Checked;
            StartupFlags.VerboseMode = verboseCheckBox.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            StartupFlags.ResetState();
            ShowFlags();
        }

        private void InitializeComponent()
        {
            this.loggingCheckBox = new System.Windows.Forms.CheckBox();
            this.runAtStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.verboseCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.resetButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // loggingCheckBox
            // 
            this.loggingCheckBox.AutoSize = true;
            this.loggingCheckBox.Location = new System.Drawing.Point(12, 12);
            this.loggingCheckBox.Name = nameof(loggingCheckBox);
            this.loggingCheckBox.TabIndex = 0;
            this.loggingCheckBox.Text = nameof(StartupFlags.LoggingEnabled);
            // 
            // runAtStartupCheckBox
            // 
            this.runAtStartupCheckBox.AutoSize = true;
            this.runAtStartupCheckBox.Location = new System.Drawing.Point(12, 38);
            this.runAtStartupCheckBox.Name = nameof(runAtStartupCheckBox);
            this.runAtStartupCheckBox.TabIndex = 1;
            this.runAtStartupCheckBox.Text = nameof(StartupFlags.RunAtStartup);
            // 
            // verboseCheckBox
            // 
            this.verboseCheckBox.AutoSize = true;
            this.verboseCheckBox.Location = new System.Drawing.Point(12, 64);
            this.verboseCheckBox.Name = nameof(verboseCheckBox);
            this.verboseCheckBox.TabIndex = 2;
            this.verboseCheckBox.Text = nameof(StartupFlags.VerboseMode);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(12, 96);
            this.okButton.Name = nameof(okButton);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = nameof(DialogResult.OK);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(93, 96);
            this.cancelButton.Name = nameof(cancelButton);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = nameof(DialogResult.Cancel);
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // resetButton
            // 
            this.resetButton.Location = new System.Drawing.Point(174, 96);
            this.resetButton.Name = nameof(resetButton);
            this.resetButton.Size = new System.Drawing.Size(75, 23);
            this.resetButton.TabIndex = 5;
            this.resetButton.Text = nameof(StartupFlags.ResetState);
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // ConfigDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(261, 131);
            this.Controls.Add(this.loggingCheckBox);
            this.Controls.Add(this.runAtStartupCheckBox);
            this.Controls.Add(this.verboseCheckBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.resetButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(ConfigDialog);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = nameof(ConfigDialog);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
