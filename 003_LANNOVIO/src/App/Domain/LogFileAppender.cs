/*
 * Extends the log4net rolling file appender so that, before each append, log files in the log
 * directory that are older than a retention period in days are deleted.
 */
using log4net.Appender;
using System;
using System.IO;

using a;

namespace App.Domain
{
    internal class LogFileAppender : RollingFileAppender
    {
        private int retainDays;

        internal int GetRetainDays()
        {
            return this.retainDays;
        }

        internal void SetRetainDays(int value)
        {
            this.retainDays = value;
        }

        internal LogFileAppender()
        {
        }

        protected override void AdjustFileBeforeAppend()
        {
            base.AdjustFileBeforeAppend();
            // Zero or a negative value turns the cleanup off, and zero is also the starting value
            // of retainDays.
            if (GetRetainDays() <= 0)
            {
                return;
            }
            int keepDay = GetRetainDays();
            //	ログ出力先ディレクトリでログファイルを探す
            foreach (string f in Directory.GetFiles(Path.GetDirectoryName(this.File), ColumnNames.LOG_FILE_PATTERN()))
            {
                // The cutoff counts back from midnight today: with keepDay 7 at any time on the
                // 10th, files last written before the 3rd at 00:00 are deleted.
                if (System.IO.File.GetLastWriteTime(f) < DateTime.Today.AddDays(-1 * keepDay))
                {
                    base.DeleteFile(f);
                }
            }
        }
    }
}
