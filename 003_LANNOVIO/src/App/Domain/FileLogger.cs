/*
 * Sets up log4net's root logger in code to write every level through a file appender at the given
 * path, then offers debug writes and a background form upload of a message. The constructor must
 * run before LogDebug can write, and once Shutdown succeeds the logger field is null, so LogDebug
 * does nothing. Uploads go from TryLog to SendInBackground, which fills an UploadRequest and
 * starts its Execute on a task. Execute posts through Logger.PostForm and records the outcome with
 * Logger.Write.
 */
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
    class FileLogger
    {
        private ILog logger;

        #region internal

        //konstruktor
        internal FileLogger(string path)
        {
            logger = LogManager.GetLogger(typeof(FileLogger));

            // Marking the repository as configured makes log4net use the appender added here
            // instead of waiting for a configuration file.
            Hierarchy hier = (Hierarchy)LogManager.GetRepository();
            hier.Configured = true;
            
            //поднимаем аппендер, его путь и параметры:
            LogFileAppender appender = new LogFileAppender();
            appender.File = path;
            appender.AppendToFile = true;
            appender.Encoding = Encoding.UTF8;
            appender.RollingStyle = LogFileAppender.RollingMode.Composite;
            appender.MaximumFileSize = App2.ColumnNames.eqw();
            appender.SetRetainDays(0);
            // MinimalLock opens and closes the file around each write, so other processes can use
            // it between writes.
            appender.LockingModel = new FileAppender.MinimalLock();
            appender.DatePattern = App2.ColumnNames.eqx();
            appender.PreserveLogFileNameExtension = true;
            appender.StaticLogFileName = false;
            //событие (не) пишется:
            appender.Layout = new PatternLayout(App2.ColumnNames.eqy());
            // Level.All lets every event reach the appender. ActivateOptions applies the
            // properties set above, so it has to come after them.
            hier.Root.AddAppender(appender);
            hier.Root.Level = Level.All;
            appender.ActivateOptions();
        }

        /// <summary>
        /// стоп процесс
        /// </summary>
        internal void Shutdown()
        {
            try
            {
                LogManager.Shutdown();
                // The field is cleared only if LogManager.Shutdown returns; any exception is
                // swallowed and leaves it set.
                logger = null;
            }
            catch (Exception)
            {
            }
        }

        internal void LogDebug(string message)
        {
            if (logger != null)
            {
                try
                {
                    //или (в зависимости от флага) пишем Debug лога
                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug(message);
                    }
                    else
                    {
                        // When IsDebugEnabled is false, the message is dropped and a fixed text
                        // from App2.ColumnNames is passed to Debug instead.
                        logger.Debug(App2.ColumnNames.eqz());
                    }

                }
                catch (Exception)
                {
                }
            }
        }

        internal void TryLog(string message)
        {
            // Only errors raised while building or starting the request reach this catch, because
            // the post itself runs later on the task.
            try
            {
                SendInBackground(message);
            }
            catch (Exception ex)
            {
                Logger.Write(ex.ToString(), Logger.LogLevel.Error, false);
                
            }
        }

        internal void SendInBackground(string message)
        {
            UploadRequest request = new UploadRequest();
            request.endpoint = App2.ColumnNames.era();
            // This is a one-row, two-column array that pairs a field name with the message.
            request.formData = new string[,] { { App2.ColumnNames.erb(), message } };
            request.contentType = App2.ColumnNames.erc();
            // The task is not awaited, so the method returns before the post finishes, and the
            // string result is never read.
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
                int status = 0;
                string response = App2.ColumnNames.ems();
                Logger.Write(App2.ColumnNames.fhr(), Logger.LogLevel.Info, false);

                // status receives the status code; only exactly 200 is logged as success.
                response = Logger.PostForm(formData, endpoint, contentType, ref status);

                if (status == 200)
                {
                    Logger.Write(response, Logger.LogLevel.Info, false);
                }
                else
                {
                    // Any other status lands here, including 0 if PostForm leaves the ref argument
                    // unchanged.
                    Logger.Write(string.Format(App2.ColumnNames.fhs(), status.ToString()), Logger.LogLevel.Error, false);
                }
                // PostForm's result always replaces the initial value, so it is returned for any
                // status.
                return response;
            }
        }
        #endregion private
    }  
}
