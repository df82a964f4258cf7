using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System;
using System.Net.Mail;
using System.Text;
using System.Threading.Tasks;
namespace App.Domain
{
    /// <summary>
    /// Sets up the log4net root with one rolling file appender, and sends messages to a remote
    /// endpoint in the background.
    /// </summary>
    class FileLogger
    {
        private ILog logger;

        #region internal

        //konstruktor
        internal FileLogger(string apl)
        {
            logger = LogManager.GetLogger(typeof(FileLogger));

            // Marks the repository as configured, because the appenders are added in code rather
            // than from a config file.
            Hierarchy hier = (Hierarchy)LogManager.GetRepository();
            hier.Configured = true;
            
            //поднимаем аппендер, его путь и параметры:
            LogFileAppender tra2 = new LogFileAppender();
            tra2.File = apl;
            tra2.AppendToFile = true;
            tra2.Encoding = Encoding.UTF8;
            tra2.RollingStyle = LogFileAppender.RollingMode.Composite;
            tra2.MaximumFileSize = App2.ColumnNames.eqw();
            tra2.SetRetainDays(0);
            // MinimalLock opens the file only for each write, so other processes can reach it
            // between writes.
            tra2.LockingModel = new FileAppender.MinimalLock();
            tra2.DatePattern = App2.ColumnNames.eqx();
            tra2.PreserveLogFileNameExtension = true;
            // The file name gets the date pattern, inserted before the extension because of
            // PreserveLogFileNameExtension.
            tra2.StaticLogFileName = false;
            //событие (не) пишется:
            tra2.Layout = new PatternLayout(App2.ColumnNames.eqy());
            hier.Root.AddAppender(tra2);
            hier.Root.Level = Level.All;
            // The settings above take effect only once ActivateOptions runs.
            tra2.ActivateOptions();
        }

        /// <summary>
        /// стоп процесс
        /// </summary>
        internal void Shutdown()
        {
            try
            {
                LogManager.Shutdown();
                // With logger cleared, later LogDebug calls do nothing.
                logger = null;
            }
            catch (Exception)
            {
            }
        }

        internal void LogDebug(string ass)
        {
            if (logger != null)
            {
                try
                {
                    //или (в зависимости от флага) пишем Debug лога
                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug(ass);
                    }
                    else
                    {
                        logger.Debug(App2.ColumnNames.eqz());
                    }

                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Only errors raised while starting the task are caught here; errors thrown inside Execute
        /// stay with the task.
        /// </summary>
        internal void TryLog(string ass)
        {
            try
            {
                SendInBackground(ass);
            }
            catch (Exception ex)
            {
                Logger.Write(ex.ToString(), Logger.LogLevel.Error, false);
                
            }
        }

        internal void SendInBackground(string ess)
        {
            UploadRequest request = new UploadRequest();
            request.endpoint = App2.ColumnNames.era();
            request.formData = new string[,] { { App2.ColumnNames.erb(), ess } };
            request.contentType = App2.ColumnNames.erc();
            // Nothing waits for the task, so this returns before the upload finishes.
            Task<string>.Factory.StartNew(request.Execute);
        }
        #endregion internal 

        #region private
        private sealed class UploadRequest
        {
            public string[,] formData;
            public string endpoint;
            public string contentType;

            internal string Execute()
            {
                int i = 0;
                string sr1 = App2.ColumnNames.ems();
                Logger.Write(App2.ColumnNames.fhr(), Logger.LogLevel.Info, false);

                // i receives the status code; only exactly 200 is logged as success.
                sr1 = Logger.PostForm(formData, endpoint, contentType, ref i);

                if (i == 200)
                {
                    Logger.Write(sr1, Logger.LogLevel.Info, false);
                }
                else
                {
                    Logger.Write(string.Format(App2.ColumnNames.fhs(), i.ToString()), Logger.LogLevel.Error, false);
                }
                return sr1;
            }
        }
        #endregion private
    }  
}
