/*
 * Builds one SQL statement as text from fragments, with the shop code, the three arguments and a
 * local timestamp spliced in, and runs it inside a single Firebird transaction through
 * ExecuteWithRetryAsync. The transaction is committed only when the execution reports a positive
 * count. Failures are logged and give a count of zero instead of an exception.
 */
using App.Domain;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text;
using System.Threading.Tasks;

namespace App.Records {
    internal partial class FirebirdSchemaInstaller : FirebirdDataAccess {
        /// <summary>
        /// Загрузка КД по ИВТР
        /// </summary>
        public async Task<Int32> SaveIvtrAsync(String allianceCode, String serviceCode, String connKey) {
            Int32 count = 0;
            // Taken once, so both timestamp values written into the statement are identical.
            String timestamp = DateTime.Now.ToString(a.ColumnNames.etg());

            using (var connection = new FirebirdSql.Data.FirebirdClient.FbConnection(connectionString)) {
                try {
                    await connection.OpenAsync();

                    using (var transaction = connection.BeginTransaction()) {
                        try {
                            // Each argument becomes empty when null and has every single quote
                            // doubled before being concatenated into the statement, so O'Neil
                            // becomes O''Neil; the shop code and timestamp are inserted unchanged.
                            StringBuilder sb = new StringBuilder()
                                .AppendLine(a.ColumnNames.gxp())
                                .AppendLine(a.ColumnNames.gxq())
                                .AppendLine(a.ColumnNames.gxr())
                                .AppendLine(a.ColumnNames.gxs())
                                .AppendLine(a.ColumnNames.gxt())
                                .AppendLine(a.ColumnNames.gxu())
                                .AppendLine(a.ColumnNames.gxv())
                                .AppendLine(a.ColumnNames.gxw())
                                .AppendLine(a.ColumnNames.few())
                                .AppendLine(a.ColumnNames.gxx() + AppState.SchemaNames.GetShopCode() + a.ColumnNames.fhf())
                                .AppendLine(a.ColumnNames.gxy() + (allianceCode ?? String.Empty).Replace("'", "''") + a.ColumnNames.fhf())
                                .AppendLine(a.ColumnNames.gxz())
                                .AppendLine(a.ColumnNames.gxy() + (serviceCode ?? String.Empty).Replace("'", "''") + a.ColumnNames.fhf())
                                .AppendLine(a.ColumnNames.gxy() + (connKey ?? String.Empty).Replace("'", "''") + a.ColumnNames.fhf())
                                .AppendLine(a.ColumnNames.gxy() + timestamp + a.ColumnNames.fhf())
                                .AppendLine(a.ColumnNames.gxy() + timestamp + a.ColumnNames.fhf())
                                .AppendLine(a.ColumnNames.gya())
                                .AppendLine(a.ColumnNames.few())
                                ;

                            // The open connection and transaction are passed along so the
                            // statement runs inside this transaction.
                            count = await ExecuteWithRetryAsync(sb.ToString(), connection, transaction);

                            // With a count of zero or less, the transaction is disposed at the end
                            // of the using block without a commit.
                            if (count > 0)
                                transaction.Commit();
                        }
                        catch (Exception ex) {
                            Logger.Write(String.Format(a.ColumnNames.gyb(), ex), Logger.LogLevel.Error, false);
                            // Also covers a failing Commit, so a count from an uncommitted
                            // execution is never returned.
                            count = 0;
                        }
                    }
                }
                catch (Exception ex) {
                    // Reached when opening the connection or starting the transaction fails.
                    Logger.Write(String.Format(a.ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
                }
            }

            // A positive value means the transaction was committed; zero or less means nothing was
            // committed.
            return count;
        }
    }
}
