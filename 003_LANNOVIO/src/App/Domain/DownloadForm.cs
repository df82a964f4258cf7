/*
 * When the form loads, it builds one row per URL in a three-column table (file name, progress bar,
 * status text), then starts a WebClient download of each URL into the save folder. Progress and
 * completion events come back from the WebClient, and each handler finds its row by the client's
 * position in parallel lists. Any download error is only logged. With auto-end on, the form closes
 * itself once no client reports busy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using LANNOVIO.resources;
using Message = LANNOVIO.resources.Message;

namespace App.Domain
{
    public class DownloadForm : Form
    {
        #region "Λ Variables Λ"
        /// <summary>
        /// The five lists are parallel: Download appends to each once per URL in the same order, so
        /// one index refers to the same URL's client, worker, bar and labels.
        /// </summary>
        private readonly List<WebClient> _clientFiles = new List<WebClient>();
        private readonly List<BackgroundWorker> _bgFiles = new List<BackgroundWorker>();
        private readonly List<ProgressBar> _pgFiles = new List<ProgressBar>();
        private readonly List<Label> _labelFiles = new List<Label>();
        private readonly List<Label> _labelPerFiles = new List<Label>();
        private readonly string[] _listUrl;
        private readonly string _savedPath;
        private readonly bool _isAutoEnd;
        private IContainer components = null;
        private TableLayoutPanel TLPanel;
        #endregion

        #region "λ Constructor λ"
        public DownloadForm(string[] url, string savedPath = "", bool isAutoEnd = false, string titleName = "")
        {
            InitializeComponent();
            _listUrl = url;
            _savedPath = savedPath;
            _isAutoEnd = isAutoEnd;
            // An empty or null titleName falls back to the resource title; this overrides the
            // "Downloader" text set in InitializeComponent.
            Text = StringExtensions.IsNullOrEmpty(titleName) ? Message.STR_DOWNLOAD_TITLE : titleName;
        }
        #endregion

        #region "λ Methods λ"
        private void Download(object sender, EventArgs e)
        {
            // The target folder must exist before any WebClient writes into it.
            if (!Directory.Exists(_savedPath)) Directory.CreateDirectory(_savedPath);

            foreach (var s in _listUrl)
            {
                var str = s;
                // The three controls are added in this order so each URL fills one row of the
                // three-column table: name, bar, then status.
                var lbFile = new Label { Text = Path.GetFileName(str), AutoSize = true };
                TLPanel.Controls.Add(lbFile);
                _labelFiles.Add(lbFile);

                var pgFile = new ProgressBar();
                TLPanel.Controls.Add(pgFile);
                _pgFiles.Add(pgFile);

                var lbPer = new Label{ Text = Message.STR_PEND_STATUS, AutoSize = true };
                TLPanel.Controls.Add(lbPer);
                _labelPerFiles.Add(lbPer);

                var wcFile = new WebClient();
                wcFile.DownloadProgressChanged += Client_DownloadProgressChanged;
                wcFile.DownloadFileCompleted += Client_DownloadFileCompleted;
                _clientFiles.Add(wcFile);

                var bgFile = new BackgroundWorker();
                bgFile.DoWork += (o1, e1) => wcFile.DownloadFileAsync(new Uri(str), _savedPath + "\\" + Path.GetFileName(str));
                bgFile.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
                bgFile.RunWorkerAsync();
                _bgFiles.Add(bgFile);
            }
        }

        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // The index found here is valid in every parallel list only because Download fills
            // them all in step.
            var index = _clientFiles.IndexOf((WebClient)sender);
            // The events can arrive off the UI thread, so the control updates are marshalled onto
            // it.
            if (_pgFiles[index].InvokeRequired)
            {
                _pgFiles[index].Invoke(new MethodInvoker(() => {
                    _pgFiles[index].Value = e.ProgressPercentage;
                    _labelPerFiles[index].Text = string.Format(Message.STR_PER_COMPLETE, e.ProgressPercentage);
                }));
                return;
            }
            _pgFiles[index].Value = e.ProgressPercentage;
            _labelPerFiles[index].Text = string.Format(Message.STR_PER_COMPLETE, e.ProgressPercentage);
        }

        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null) Logger.Write(string.Format(Message.OUTPUT_DOWN_ERROR, e.Error), Logger.LogLevel.Error, false);

            var isAllComplete = true;

            // The form counts as finished only when no client in the list is still busy.
            foreach (var item in _clientFiles)
            {
                if (!item.IsBusy) continue;

                isAllComplete = false;
                break;
            }

            // Failed downloads count as done too; errors are only logged. The event comes on a pool
            // thread, so the form is closed on its own thread.
            if (isAllComplete && _isAutoEnd) BeginInvoke(new MethodInvoker(Close));
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            // The WebClients are not in components, so they are disposed here with the form.
            if (disposing) _clientFiles.ForEach(client => client.Dispose());
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TLPanel = new TableLayoutPanel();
            SuspendLayout();
            TLPanel.AutoSize = true;
            TLPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            TLPanel.ColumnCount = 3;
            TLPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            TLPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 118F));
            TLPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 42F));
            TLPanel.Location = new Point(12, 12);
            TLPanel.MinimumSize = new Size(400, 10);
            TLPanel.Name = "TLPanel";
            TLPanel.RowCount = 1;
            TLPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            TLPanel.Size = new Size(400, 10);
            TLPanel.TabIndex = 0;
            AutoScaleDimensions = new SizeF(7F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(416, 40);
            Controls.Add(TLPanel);
            Name = "Downloader";
            Text = "Downloader";
            Load += Download;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
