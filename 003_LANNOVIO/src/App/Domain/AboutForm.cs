/*
 * Shows a borderless about window that the user can drag by its background, with a close button,
 * the running assembly's version and a block of info text. The designer setup in
 * InitializeComponent builds the controls and wires the events. When the form is first shown, the
 * Shown handler swaps in fonts loaded from a file, fills the info box and writes the version. The
 * three mouse handlers share the dragging flag and dragOffset to move the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Reflection;
using System.Windows.Forms;

namespace App.Domain
{
    internal class AboutForm : Form
    {
        /// <summary>
        /// True only between a mouse press and release on the form's own surface; MouseMove ignores
        /// movement while it is false.
        /// </summary>
        private bool dragging;

        private IContainer components;

        private Button closeButton;

        private PictureBox topLinePictureBox;

        private Label titleLabel;

        private Label versionCaptionLabel;

        private Label versionLabel;

        private PictureBox bottomLinePictureBox;

        private Label infoCaptionLabel;

        private RichTextBox infoTextBox;

        /// <summary>
        /// Client-area point where the drag began, so the grabbed spot stays under the cursor while
        /// moving.
        /// </summary>
        private Point dragOffset = new Point(0, 0);

        internal AboutForm()
        {
            InitializeComponent();
        }

        private void AboutForm_Shown(object sender, EventArgs e)
        {
            ApplyFonts();
            // Repeats the designer's border setting at show time so the flat close button stays
            // borderless.
            closeButton.FlatAppearance.BorderSize = 0;
            FillInfoText();
            ShowVersion();
        }

        private void AboutForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Clearing the hover colour keeps the flat button from showing a highlight box on
        /// mouse-over.
        /// </summary>
        private void closeButton_MouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.Transparent;
        }

        /// <summary>
        /// Likewise removes the pressed highlight.
        /// </summary>
        private void closeButton_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.Transparent;
        }

        private void AboutForm_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            // e.X and e.Y are client coordinates, relative to the form's top-left corner.
            dragOffset = new Point(e.X, e.Y);
        }

        private void AboutForm_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        private void AboutForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                Point screenPoint = PointToScreen(e.Location);
                // Example: pressing at client (10,5) and moving the cursor to screen (500,300)
                // places the form at (490,295).
                Location = new Point(screenPoint.X - dragOffset.X, screenPoint.Y - dragOffset.Y);
            }
        }

        /// <summary>
        /// Loads a font from the file path that enb() returns and applies it at three sizes. On any
        /// exception, such as a file that won't load or an empty Families collection making index 0
        /// throw, the designer fonts set in InitializeComponent remain.
        /// </summary>
        private void ApplyFonts()
        {
            try
            {
                PrivateFontCollection fonts = new PrivateFontCollection();
                fonts.AddFontFile(App2.ColumnNames.enb());
                Font titleFont = new Font(fonts.Families[0], 12f);
                titleLabel.Font = titleFont;
                Font labelFont = new Font(fonts.Families[0], 10f);
                versionCaptionLabel.Font = labelFont;
                infoCaptionLabel.Font = labelFont;
                versionLabel.Font = labelFont;
                Font textFont = new Font(fonts.Families[0], 9f);
                infoTextBox.Font = textFont;
            }
            catch (Exception)
            {
            }
        }

        private void ShowVersion()
        {
            versionLabel.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void FillInfoText()
        {
            // AppendText adds to whatever the box already holds. InitializeComponent set its Text
            // to this same ems() value, so that value appears before the appended block. The empty
            // lines split the lines into four groups.
            string text = App2.ColumnNames.ems();
            text = text + App2.ColumnNames.enc() + Environment.NewLine;
            text = text + App2.ColumnNames.end() + Environment.NewLine;
            text = text + App2.ColumnNames.ene() + Environment.NewLine;
            text = text + App2.ColumnNames.enf() + Environment.NewLine;
            text = text + App2.ColumnNames.eng() + Environment.NewLine;
            text = text + App2.ColumnNames.enh() + Environment.NewLine;
            text = text + App2.ColumnNames.eni() + Environment.NewLine;
            text += Environment.NewLine;
            text = text + App2.ColumnNames.enj() + Environment.NewLine;
            text = text + App2.ColumnNames.enk() + Environment.NewLine;
            text = text + App2.ColumnNames.enl() + Environment.NewLine;
            text = text + App2.ColumnNames.enm() + Environment.NewLine;
            text += Environment.NewLine;
            text = text + App2.ColumnNames.enn() + Environment.NewLine;
            text = text + App2.ColumnNames.eno() + Environment.NewLine;
            text = text + App2.ColumnNames.enp() + Environment.NewLine;
            text = text + App2.ColumnNames.enq() + Environment.NewLine;
            text = text + App2.ColumnNames.enr() + Environment.NewLine;
            text = text + App2.ColumnNames.ens() + Environment.NewLine;
            text = text + App2.ColumnNames.ent() + Environment.NewLine;
            text = text + App2.ColumnNames.enu() + Environment.NewLine;
            text = text + App2.ColumnNames.env() + Environment.NewLine;
            text = text + App2.ColumnNames.enw() + Environment.NewLine;
            text = text + App2.ColumnNames.enx() + Environment.NewLine;
            text = text + App2.ColumnNames.eny() + Environment.NewLine;
            text += Environment.NewLine;
            text = text + App2.ColumnNames.enz() + Environment.NewLine;
            text = text + App2.ColumnNames.eoa() + Environment.NewLine;
            infoTextBox.AppendText(text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the 370×488 window: no control box, icon or taskbar entry, centred on screen. It
        /// wires the close-button, form mouse and Shown/FormClosed events, with layout suspended
        /// until every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            closeButton = new Button();
            topLinePictureBox = new PictureBox();
            titleLabel = new Label();
            versionCaptionLabel = new Label();
            versionLabel = new Label();
            bottomLinePictureBox = new PictureBox();
            infoCaptionLabel = new Label();
            infoTextBox = new RichTextBox();
            ((ISupportInitialize)topLinePictureBox).BeginInit();
            ((ISupportInitialize)bottomLinePictureBox).BeginInit();
            base.SuspendLayout();
            closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            closeButton.FlatAppearance.BorderSize = 0;
            closeButton.FlatStyle = FlatStyle.Flat;
            closeButton.Font = new Font(App2.ColumnNames.eob(), 9f, FontStyle.Bold, GraphicsUnit.Point, 129);
            closeButton.ForeColor = SystemColors.ControlDarkDark;
            closeButton.Location = new Point(333, 4);
            closeButton.Name = App2.ColumnNames.eoc();
            closeButton.Size = new Size(31, 23);
            closeButton.TabIndex = 0;
            closeButton.Text = App2.ColumnNames.eod();
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new EventHandler(closeButton_Click);
            closeButton.MouseDown += new MouseEventHandler(closeButton_MouseDown);
            closeButton.MouseEnter += new EventHandler(closeButton_MouseEnter);
            topLinePictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            topLinePictureBox.BackColor = SystemColors.ControlDarkDark;
            topLinePictureBox.BorderStyle = BorderStyle.FixedSingle;
            topLinePictureBox.Location = new Point(3, 51);
            topLinePictureBox.Name = App2.ColumnNames.eoe();
            topLinePictureBox.Size = new Size(361, 1);
            topLinePictureBox.TabIndex = 1;
            topLinePictureBox.TabStop = false;
            titleLabel.AutoSize = true;
            titleLabel.Font = new Font(App2.ColumnNames.eob(), 12f, FontStyle.Regular, GraphicsUnit.Point, 129);
            titleLabel.Location = new Point(12, 24);
            titleLabel.Name = App2.ColumnNames.eof();
            titleLabel.Size = new Size(40, 16);
            titleLabel.TabIndex = 2;
            titleLabel.Text = App2.ColumnNames.eog();
            versionCaptionLabel.AutoSize = true;
            versionCaptionLabel.Font = new Font(App2.ColumnNames.eob(), 10f, FontStyle.Regular, GraphicsUnit.Point, 129);
            versionCaptionLabel.Location = new Point(28, 68);
            versionCaptionLabel.Name = App2.ColumnNames.eoh();
            versionCaptionLabel.Size = new Size(55, 14);
            versionCaptionLabel.TabIndex = 3;
            versionCaptionLabel.Text = App2.ColumnNames.eoi();
            versionLabel.AutoSize = true;
            versionLabel.Font = new Font(App2.ColumnNames.eob(), 10f, FontStyle.Regular, GraphicsUnit.Point, 129);
            versionLabel.Location = new Point(143, 68);
            versionLabel.Name = App2.ColumnNames.eoj();
            versionLabel.Size = new Size(54, 14);
            versionLabel.TabIndex = 4;
            versionLabel.Text = App2.ColumnNames.eok();
            bottomLinePictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            bottomLinePictureBox.BackColor = SystemColors.ControlDarkDark;
            bottomLinePictureBox.BorderStyle = BorderStyle.FixedSingle;
            bottomLinePictureBox.Location = new Point(3, 118);
            bottomLinePictureBox.Name = App2.ColumnNames.eol();
            bottomLinePictureBox.Size = new Size(361, 1);
            bottomLinePictureBox.TabIndex = 5;
            bottomLinePictureBox.TabStop = false;
            infoCaptionLabel.AutoSize = true;
            infoCaptionLabel.Font = new Font(App2.ColumnNames.eob(), 10f, FontStyle.Regular, GraphicsUnit.Point, 129);
            infoCaptionLabel.Location = new Point(28, 140);
            infoCaptionLabel.Name = App2.ColumnNames.eom();
            infoCaptionLabel.Size = new Size(104, 14);
            infoCaptionLabel.TabIndex = 6;
            infoCaptionLabel.Text = App2.ColumnNames.eon();
            infoTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            infoTextBox.BackColor = Color.White;
            infoTextBox.BorderStyle = BorderStyle.None;
            infoTextBox.Location = new Point(32, 181);
            infoTextBox.MaxLength = 0;
            infoTextBox.Name = App2.ColumnNames.eoo();
            infoTextBox.ReadOnly = true;
            infoTextBox.ScrollBars = RichTextBoxScrollBars.Vertical;
            infoTextBox.Size = new Size(332, 295);
            infoTextBox.TabIndex = 7;
            infoTextBox.Text = App2.ColumnNames.ems();
            base.AutoScaleDimensions = new SizeF(7f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoValidate = AutoValidate.EnableAllowFocusChange;
            base.BackColor = Color.White;
            base.ClientSize = new Size(370, 488);
            base.ControlBox = false;
            Controls.Add(infoTextBox);
            Controls.Add(infoCaptionLabel);
            Controls.Add(bottomLinePictureBox);
            Controls.Add(versionLabel);
            Controls.Add(versionCaptionLabel);
            Controls.Add(titleLabel);
            Controls.Add(topLinePictureBox);
            Controls.Add(closeButton);
            base.Icon = (Icon)resources.GetObject(App2.ColumnNames.eop());
            base.Name = App2.ColumnNames.eoq();
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.FormClosed += new FormClosedEventHandler(AboutForm_FormClosed);
            base.Shown += new EventHandler(AboutForm_Shown);
            base.MouseDown += new MouseEventHandler(AboutForm_MouseDown);
            base.MouseMove += new MouseEventHandler(AboutForm_MouseMove);
            base.MouseUp += new MouseEventHandler(AboutForm_MouseUp);
            ((ISupportInitialize)topLinePictureBox).EndInit();
            ((ISupportInitialize)bottomLinePictureBox).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
