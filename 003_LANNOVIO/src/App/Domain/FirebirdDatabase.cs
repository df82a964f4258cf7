using System;
using System.Threading.Tasks;
using a;
using FirebirdSql.Data.FirebirdClient;

namespace App.Domain
{
    /// <summary>
    /// Builds a Firebird connection string once and runs commands, retrying on a fresh connection
    /// when one specific error code comes back.
    /// </summary>
    public class FirebirdDataAccess : IDisposable
    {
        protected readonly string connectionString;

        internal FirebirdDataAccess(string dbName, string dbHost = "127.0.0.1", int dbPort = 3050, string dbUsername = "", string dbPassword = "", string charset = "NONE")
        {
            Logger.Write(string.Format(ColumnNames.LOG_DB, dbHost, dbPort, dbName), Logger.LogLevel.Debug);

            connectionString = string.Format(ColumnNames.FIREBIRD_CONN_STRING, dbHost, dbName, dbPort, dbUsername, dbPassword, charset);
        }

        /// <summary>
        /// Holds no unmanaged resource; the caller owns and disposes any connections passed in.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns the reader callback's result, or the affected row count when no reader callback
        /// is given; 0 when an error was caught and logged.
        /// </summary>
        protected int ExecuteWithRetry(string query, FbConnection fbConn, FbTransaction fbTrans = null, Action<FbCommand> configCmd = null, Func<FbDataReader, int> getData = null, int retry = 0)
        {
            var returnValue = 0;
            int maxRetry = 3;
            try
            {
                using (var command = new FbCommand(query, fbConn, fbTrans))
                {
                    // Supplying a configuration callback also switches the command to
                    // stored-procedure mode, so plain SQL must pass null here.
                    if (configCmd != null)
                    {
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        configCmd.Invoke(command);
                    }

                    try
                    {
                        if (getData != null)
                        {
                            using (var reader = command.ExecuteReader())
                            {
                                returnValue = getData.Invoke(reader);
                            }
                        }
                        else
                        {
                            returnValue = command.ExecuteNonQuery();
                        }
                    }
                    catch (FbException e) when (e.ErrorCode == 335544721 && retry < maxRetry)
                    {
                        LogException(e, command);
                        // Blocks the calling thread for 500 ms before reconnecting.
                        Task.Delay(500).Wait();
                        // The retry runs on a new connection but still passes the original
                        // transaction, which belongs to the old connection.
                        using (var conn = new FbConnection(connectionString))
                        {
                            conn.Open();
                            // The recursive call's result is returned directly; the new connection
                            // is closed after it completes.
                            return ExecuteWithRetry(query, conn, fbTrans, configCmd, getData, retry + 1);
                        }
                    }
                    catch (Exception e)
                    {
                        LogException(e, command);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write(string.Format(ColumnNames.FIREBIRD_EXCEPTION, e), Logger.LogLevel.Error);
            }

            return returnValue;
        }

        /// <summary>
        /// Async counterpart of ExecuteWithRetry with the same retry count, delay and return rules.
        /// </summary>
        protected async Task<int> ExecuteWithRetryAsync(string query, FbConnection fbConn, FbTransaction fbTrans = null, Func<FbCommand, Task> configCmd = null, Func<FbDataReader, Task<int>> getData = null, int retry = 0)
        {
            var returnValue = 0;
            int maxRetry = 3;
            try
            {
                using (var command = new FbCommand(query, fbConn, fbTrans))
                {
                    if (configCmd != null)
                    {
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        await configCmd.Invoke(command);
                    }

                    try
                    {
                        if (getData != null)
                        {
                            using (var reader = (FbDataReader)await command.ExecuteReaderAsync())
                            {
                                returnValue = await getData.Invoke(reader);
                            }
                        }
                        else
                        {
                            // The non-query path runs synchronously even here, so it blocks the
                            // caller's thread.
                            returnValue = command.ExecuteNonQuery();
                        }
                    }
                    catch (FbException e) when (e.ErrorCode == 335544721 && retry < maxRetry)
                    {
                        LogException(e, command);
                        // A blocking wait inside an async method ties up the thread for the full
                        // 500 ms.
                        Task.Delay(500).Wait();
                        using (var conn = new FbConnection(connectionString))
                        {
                            await conn.OpenAsync();
                            return await ExecuteWithRetryAsync(query, conn, fbTrans, configCmd, getData, retry + 1);
                        }
                    }
                    catch (Exception e)
                    {
                        LogException(e, command);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write(string.Format(ColumnNames.FIREBIRD_EXCEPTION, e), Logger.LogLevel.Error);
            }

            return returnValue;
        }

        /// <summary>
        /// Writes the error, the command text and every parameter as one error log entry.
        /// </summary>
        private void LogException(Exception e, FbCommand command)
        {
            var logBuilder = new System.Text.StringBuilder()
                .AppendLine(string.Format(ColumnNames.FIREBIRD_ERROR, e))
                .AppendLine(ColumnNames.FIREBIRD_COMMAND)
                .AppendLine(command.CommandText ?? ColumnNames.EMPTY);
            
            foreach (FbParameter parameter in command.Parameters)
            {
                // String values are wrapped in quotes so empty or padded strings stay visible in
                // the log.
                var stringQuery = parameter.Value is string ? ColumnNames.STRING_QUOTE : ColumnNames.EMPTY;
                logBuilder.Append(string.Format(ColumnNames.FIREBIRD_PARM, parameter.ParameterName, stringQuery, parameter.Value, stringQuery));

                // The DbType is added only where the value's runtime type disagrees with it, such
                // as a non-string value typed as String.
                if ((parameter.DbType == System.Data.DbType.String && !(parameter.Value is string)) ||
                    (parameter.DbType == System.Data.DbType.Decimal && parameter.Value is string))
                {
                    logBuilder.Append(string.Format(ColumnNames.FIREBIRD_DBTYPE, parameter.DbType));
                }
                logBuilder.Append('\n');
            }

            Logger.Write(string.Format(ColumnNames.LOG_MESSAGE, logBuilder), Logger.LogLevel.Error);
        }
    }

    /// <summary>
    /// Empty base shared by the record types below.
    /// </summary>
    internal class RecordBase
    {
    }
}
