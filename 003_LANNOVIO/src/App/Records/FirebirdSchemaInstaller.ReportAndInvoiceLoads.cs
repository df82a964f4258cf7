/*
 * Loads report and invoice data from a Firebird database by building SQL text from ColumnNames
 * fragments and handing it to ExecuteWithRetryAsync, together with a reader callback on a small
 * holder object. LoadReportDataAsync runs a chain of queries on one connection, each reader adding
 * to the same ReportData: first a detail query, then, only when that yields a header, a batch
 * query, an optional trailer query, a summary query and a footer query. GetLastKeyAsync runs a
 * single query for a floor number. LoadInvoiceAsync opens a new connection for each of up to three
 * stages and fills one settings object step by step. Every value spliced into query text passes
 * through EscapeLiteral first, and failures are logged rather than thrown, so callers get whatever
 * had loaded before the error.
 */
using a;
using App.Domain;
using Records;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Text;
using System.Threading.Tasks;

namespace App.Records
{
    internal partial class FirebirdSchemaInstaller : FirebirdDataAccess
    {
        /// <summary>
        /// Builds a ReportData for one table, shop and sale date. The detail query must run first,
        /// because every later query depends on the header it produces. The method never throws:
        /// any exception is logged, and the partly filled Details object is returned.
        /// </summary>
        public async Task<ReportData> LoadReportDataAsync(string tableCode, string shopCode, string saleDate)
        {
            // The reader holds the single ReportData that every callback in this method writes
            // into. The same instance is returned, so callers always get a non-null object even
            // when nothing loaded.
            var writer = new DetailRecordReader
            {
                Details = new ReportData()
            };

            // When the table code equals this value, no database access happens and an empty
            // ReportData is returned at once.
            if (tableCode == ColumnNames.fjc())
            {
                return writer.Details;
            }

            // One try block covers the whole chain. A failure in any stage skips all later stages
            // but keeps what earlier readers already stored.
            try
            {
                // All stages share this one connection, which is disposed when the block ends,
                // including when an exception leaves it.
                using (var connection = new FbConnection(this.connectionString))
                {
                    await connection.OpenAsync();

                    // The three caller arguments are escaped and joined between their own
                    // ColumnNames fragments, each followed by fhf. The table code filter comes
                    // last, after the fwx fragment.
                    string query = new StringBuilder()
                        .AppendLine(ColumnNames.foq())
                        .AppendLine(ColumnNames.goj())
                        .AppendLine(ColumnNames.gok())
                        .AppendLine(ColumnNames.gol())
                        .AppendLine(ColumnNames.fwn())
                        .AppendLine(ColumnNames.gbh())
                        .AppendLine(ColumnNames.fwq())
                        .AppendLine(ColumnNames.frb())
                        .AppendLine(ColumnNames.fws())
                        .AppendLine(ColumnNames.fwt())
                        .AppendLine(ColumnNames.fov())
                        .AppendLine(string.Concat(ColumnNames.fwu(), EscapeLiteral(shopCode), ColumnNames.fhf()))
                        .AppendLine(string.Concat(ColumnNames.fwv(), EscapeLiteral(saleDate), ColumnNames.fhf()))
                        .AppendLine(ColumnNames.fwx())
                        .AppendLine(string.Concat(ColumnNames.fww(), EscapeLiteral(tableCode), ColumnNames.fhf()))
                        .ToString();

                    // ReadDetailRecordsAsync is the only reader that can supply the header. The
                    // GetHeader checks below depend on it, so this call must stay before them.
                    await ExecuteWithRetryAsync(query, connection, null, null, writer.ReadDetailRecordsAsync, 0);

                    // With no header there is no key to filter on, so the batch and all later
                    // queries are skipped, and Details holds only what the detail reader stored.
                    if (writer.Details.GetHeader() != null)
                    {
                        // The batch query uses the caller's shop code and sale date but takes its
                        // key from the loaded header. Convert.ToString turns that key into text
                        // before it is escaped.
                        string batchQuery = new StringBuilder()
                            .AppendLine(ColumnNames.foq())
                            .AppendLine(ColumnNames.gom())
                            .AppendLine(ColumnNames.gkc())
                            .AppendLine(ColumnNames.fov())
                            .AppendLine(string.Concat(ColumnNames.gkg(), EscapeLiteral(shopCode), ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gkh(), EscapeLiteral(saleDate), ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gki(), EscapeLiteral(Convert.ToString(writer.Details.GetHeader().GetKey())), ColumnNames.fhf()))
                            .AppendLine(ColumnNames.fqa())
                            .AppendLine(ColumnNames.fqb())
                            .AppendLine(ColumnNames.gon())
                            .ToString();

                        // ReadBatchAsync adds to the same Details object. It runs on the shared
                        // connection, before the header values are read again below.
                        await ExecuteWithRetryAsync(batchQuery, connection, null, null, writer.ReadBatchAsync, 0);
                    }

                    // This repeats the header guard, so the trailer, summary and footer stages
                    // also run only when a header exists.
                    if (writer.Details.GetHeader() != null)
                    {
                        // The trailer, summary and footer queries filter on the shop code, sale
                        // date and key stored in the loaded header, not on the caller's arguments,
                        // so all later parts match the header row that was actually found.
                        string headerShopCode = EscapeLiteral(Convert.ToString(writer.Details.GetHeader().GetShopCode()));
                        // The value used for the sale-date filters comes from the header's
                        // GetDatabasePath. If it is null, Convert.ToString yields an empty string,
                        // and the filter compares against an empty literal.
                        string headerSaleDate = EscapeLiteral(Convert.ToString(writer.Details.GetHeader().GetDatabasePath()));
                        // The key is captured once as text here and reused in the trailer, summary
                        // and footer queries, so all three filter on the same key.
                        string headerKey = EscapeLiteral(Convert.ToString(writer.Details.GetHeader().GetKey()));

                        // The table QR settings are read after the detail and batch readers have
                        // run. They decide whether the trailer query is needed.
                        TableQrSettings summary = writer.Details.GetTableQrSettings();

                        // The trailer query runs only when the settings object exists and Line11
                        // is not reported empty by StringExtensions.IsNullOrEmpty. Otherwise the
                        // trailer stage is skipped, and summary and footer still run.
                        if (summary != null && !StringExtensions.IsNullOrEmpty(summary.Line11))
                        {
                            // Unlike the batch query, this one filters through goq, gor and gos
                            // with the header-derived values, then appends the fqa, fqb, got and
                            // gou fragments.
                            string trailerQuery = new StringBuilder()
                                .AppendLine(ColumnNames.foq())
                                .AppendLine(ColumnNames.goo())
                                .AppendLine(ColumnNames.fwn())
                                .AppendLine(ColumnNames.fqz())
                                .AppendLine(ColumnNames.fwa())
                                .AppendLine(ColumnNames.frb())
                                .AppendLine(ColumnNames.gmi())
                                .AppendLine(ColumnNames.gmj())
                                .AppendLine(ColumnNames.gop())
                                .AppendLine(string.Concat(ColumnNames.goq(), headerShopCode, ColumnNames.fhf()))
                                .AppendLine(string.Concat(ColumnNames.gor(), headerSaleDate, ColumnNames.fhf()))
                                .AppendLine(string.Concat(ColumnNames.gos(), headerKey, ColumnNames.fhf()))
                                .AppendLine(ColumnNames.fqa())
                                .AppendLine(ColumnNames.fqb())
                                .AppendLine(ColumnNames.got())
                                .AppendLine(ColumnNames.gou())
                                .ToString();

                            // ReadTrailerAsync stores its rows in Details. Nothing later in this
                            // method reads them back, so the order between trailer and summary
                            // only matters to what Details ends up holding.
                            await ExecuteWithRetryAsync(trailerQuery, connection, null, null, writer.ReadTrailerAsync, 0);
                        }

                        // The summary query joins several repeated fragment groups (gbh and frb
                        // appear four times each) and then filters once with the header's shop
                        // code, sale date and key through fwu, fwv and gpp.
                        string summaryQuery = new StringBuilder()
                            .AppendLine(ColumnNames.foq())
                            .AppendLine(ColumnNames.gov())
                            .AppendLine(ColumnNames.gow())
                            .AppendLine(ColumnNames.gox())
                            .AppendLine(ColumnNames.goy())
                            .AppendLine(ColumnNames.fwn())
                            .AppendLine(ColumnNames.gbh())
                            .AppendLine(ColumnNames.goz())
                            .AppendLine(ColumnNames.frb())
                            .AppendLine(ColumnNames.gpa())
                            .AppendLine(ColumnNames.gpb())
                            .AppendLine(ColumnNames.gpc())
                            .AppendLine(ColumnNames.gbh())
                            .AppendLine(ColumnNames.gpd())
                            .AppendLine(ColumnNames.frb())
                            .AppendLine(ColumnNames.gpe())
                            .AppendLine(ColumnNames.gpf())
                            .AppendLine(ColumnNames.gpg())
                            .AppendLine(ColumnNames.gbh())
                            .AppendLine(ColumnNames.gph())
                            .AppendLine(ColumnNames.frb())
                            .AppendLine(ColumnNames.gpi())
                            .AppendLine(ColumnNames.gpj())
                            .AppendLine(ColumnNames.gpk())
                            .AppendLine(ColumnNames.gbh())
                            .AppendLine(ColumnNames.gpl())
                            .AppendLine(ColumnNames.frb())
                            .AppendLine(ColumnNames.gpm())
                            .AppendLine(ColumnNames.gpn())
                            .AppendLine(ColumnNames.gpo())
                            .AppendLine(ColumnNames.fov())
                            .AppendLine(string.Concat(ColumnNames.fwu(), headerShopCode, ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.fwv(), headerSaleDate, ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gpp(), headerKey, ColumnNames.fhf()))
                            .ToString();

                        // ReadSummaryAsync runs whether or not the trailer stage ran, as long as a
                        // header was found.
                        await ExecuteWithRetryAsync(summaryQuery, connection, null, null, writer.ReadSummaryAsync, 0);

                        // The footer query repeats the same shop, date and key filter in several
                        // sub-selects; each repetition needs the same three escaped values, so a
                        // change to the filter has to be made in every block.
                        string footerQuery = new StringBuilder()
                            .AppendLine(ColumnNames.gpq())
                            .AppendLine(ColumnNames.gpr())
                            .AppendLine(ColumnNames.gps())
                            .AppendLine(ColumnNames.gpt())
                            .AppendLine(ColumnNames.gpu())
                            .AppendLine(ColumnNames.gpv())
                            .AppendLine(ColumnNames.gpw())
                            .AppendLine(ColumnNames.gpx())
                            .AppendLine(ColumnNames.gpy())
                            .AppendLine(ColumnNames.gpz())
                            .AppendLine(ColumnNames.gqa())
                            .AppendLine(ColumnNames.gqb())
                            .AppendLine(ColumnNames.gqc())
                            .AppendLine(ColumnNames.gqd())
                            .AppendLine(ColumnNames.gqe())
                            .AppendLine(string.Concat(ColumnNames.gqf(), headerShopCode, ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gqg(), headerSaleDate, ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gqh(), headerKey, ColumnNames.fhf()))
                            .AppendLine(ColumnNames.gqi())
                            .AppendLine(ColumnNames.gqj())
                            .AppendLine(ColumnNames.gqk())
                            .AppendLine(ColumnNames.gpu())
                            .AppendLine(ColumnNames.gql())
                            .AppendLine(ColumnNames.gqm())
                            .AppendLine(ColumnNames.gqn())
                            .AppendLine(ColumnNames.gqe())
                            .AppendLine(string.Concat(ColumnNames.gqo(), headerShopCode, ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gqp(), headerSaleDate, ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gqq(), headerKey, ColumnNames.fhf()))
                            .AppendLine(ColumnNames.gqi())
                            .AppendLine(ColumnNames.gqr())
                            .AppendLine(ColumnNames.gqk())
                            .AppendLine(ColumnNames.gpu())
                            .AppendLine(ColumnNames.gqs())
                            .AppendLine(ColumnNames.gqt())
                            .AppendLine(ColumnNames.gqu())
                            .AppendLine(ColumnNames.gpy())
                            .AppendLine(ColumnNames.gqv())
                            .AppendLine(ColumnNames.gqa())
                            .AppendLine(ColumnNames.gqw())
                            .AppendLine(ColumnNames.gqx())
                            .AppendLine(ColumnNames.gqy())
                            .AppendLine(ColumnNames.gqe())
                            .AppendLine(string.Concat(ColumnNames.gqz(), headerShopCode, ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gra(), headerSaleDate, ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.grb(), headerKey, ColumnNames.fhf()))
                            .AppendLine(ColumnNames.gqi())
                            .AppendLine(ColumnNames.grc())
                            .AppendLine(ColumnNames.gqk())
                            .AppendLine(ColumnNames.gpu())
                            .AppendLine(ColumnNames.grd())
                            .AppendLine(ColumnNames.gre())
                            .AppendLine(ColumnNames.grf())
                            .AppendLine(ColumnNames.gpy())
                            .AppendLine(ColumnNames.grg())
                            .AppendLine(ColumnNames.gqa())
                            .AppendLine(ColumnNames.grh())
                            .AppendLine(ColumnNames.gri())
                            .AppendLine(ColumnNames.grj())
                            .AppendLine(ColumnNames.gqe())
                            .AppendLine(string.Concat(ColumnNames.grk(), headerShopCode, ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.grl(), headerSaleDate, ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.grm(), headerKey, ColumnNames.fhf()))
                            .AppendLine(ColumnNames.gqi())
                            .AppendLine(ColumnNames.grn())
                            .AppendLine(ColumnNames.gqk())
                            .AppendLine(ColumnNames.gpu())
                            .AppendLine(ColumnNames.gro())
                            .AppendLine(ColumnNames.grp())
                            .AppendLine(ColumnNames.grq())
                            .AppendLine(ColumnNames.gpy())
                            .AppendLine(ColumnNames.grr())
                            .AppendLine(ColumnNames.gqa())
                            .AppendLine(ColumnNames.grs())
                            .AppendLine(ColumnNames.grt())
                            .AppendLine(ColumnNames.gru())
                            .AppendLine(ColumnNames.gqe())
                            .AppendLine(string.Concat(ColumnNames.grv(), headerShopCode, ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.grw(), headerSaleDate, ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.grx(), headerKey, ColumnNames.fhf()))
                            .AppendLine(ColumnNames.gqi())
                            .AppendLine(ColumnNames.gry())
                            .AppendLine(ColumnNames.gqk())
                            .AppendLine(ColumnNames.grz())
                            .AppendLine(ColumnNames.gsa())
                            .AppendLine(ColumnNames.gsb())
                            .AppendLine(ColumnNames.gsc())
                            .AppendLine(ColumnNames.gqe())
                            .AppendLine(string.Concat(ColumnNames.gsd(), headerShopCode, ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gse(), headerSaleDate, ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gsf(), headerKey, ColumnNames.fhf()))
                            .AppendLine(ColumnNames.gqi())
                            .AppendLine(ColumnNames.gsg())
                            .AppendLine(ColumnNames.gqk())
                            .AppendLine(ColumnNames.gpu())
                            .AppendLine(ColumnNames.gsh())
                            .AppendLine(ColumnNames.gsi())
                            .AppendLine(ColumnNames.gsj())
                            .AppendLine(ColumnNames.gqe())
                            .AppendLine(string.Concat(ColumnNames.gsk(), headerShopCode, ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gsl(), headerSaleDate, ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gsm(), headerKey, ColumnNames.fhf()))
                            .AppendLine(ColumnNames.gqi())
                            .AppendLine(ColumnNames.gsn())
                            .AppendLine(ColumnNames.gso())
                            .AppendLine(ColumnNames.fyg())
                            .AppendLine(ColumnNames.fqb())
                            .AppendLine(ColumnNames.gsp())
                            .ToString();

                        // The footer reader is the last stage. If it fails, the exception is
                        // logged, and the detail, batch, trailer and summary data already in
                        // Details are still returned.
                        await ExecuteWithRetryAsync(footerQuery, connection, null, null, writer.ReadFooterAsync, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every stage logs through the same frg format string, so the log does not tell
                // which query failed, only the exception text.
                Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
            }

            // Reached both after success and after a logged failure. The result may be complete,
            // partly filled, or only the empty ReportData created at the start.
            return writer.Details;
        }

        /// <summary>
        /// Returns the latest key found for the given floor number. If the query fails or finds no row,
        /// the default value set on the reader is returned unchanged.
        /// </summary>
        public async Task<string> GetLastKeyAsync(string floorNo)
        {
            // LastKey is seeded with the ems value before any database work, which gives the
            // method its fallback result.
            var writer = new KeyReader
            {
                LastKey = ColumnNames.ems()
            };

            try
            {
                using (var connection = new FbConnection(this.connectionString))
                {
                    await connection.OpenAsync();

                    // Only the floor number comes from the caller, and it is escaped before being
                    // placed between gss and fhf.
                    string query = new StringBuilder()
                        .AppendLine(ColumnNames.gsq())
                        .AppendLine(ColumnNames.gsr())
                        .AppendLine(ColumnNames.fpx())
                        .AppendLine(string.Concat(ColumnNames.gss(), EscapeLiteral(floorNo), ColumnNames.fhf()))
                        .AppendLine(ColumnNames.fqa())
                        .AppendLine(ColumnNames.gst())
                        .ToString();

                    // ReadKeyAsync may overwrite LastKey. If no row comes back, the seeded value
                    // stays in place.
                    await ExecuteWithRetryAsync(query, connection, null, null, writer.ReadKeyAsync, 0);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
            }

            // Returns the seeded value after an exception, because the catch only logs.
            return writer.LastKey;
        }

        /// <summary>
        /// Builds invoice settings in up to three stages, each on its own connection. First the
        /// settings are loaded, then the lines dictionary when SdsCode is missing from it, then a
        /// field lookup when all three extra codes are given. The category, sdaClassCode and
        /// sdaCode arguments are not stored on the runner; they are used only in the last query.
        /// </summary>
        public async Task<Invoice> LoadInvoiceAsync(string shopCode, string posNo, string productCode, string sdsCode, string categoryCode, string sdaClassCode, string sdaCode)
        {
            // The runner carries the identifying codes that its callbacks and the later queries
            // read back through writer.ShopCode, writer.PosNo and writer.SdsCode.
            var writer = new OrderCommandRunner
            {
                ShopCode = shopCode,
                PosNo = posNo,
                ProductCode = productCode,
                SdsCode = sdsCode,
                Settings = null
            };

            // Settings was just set to null in the initializer, so this first stage runs on every
            // call.
            if (writer.Settings == null)
            {
                try
                {
                    using (var connection = new FbConnection(this.connectionString))
                    {
                        await connection.OpenAsync();

                        // Unlike the other queries in this file, this stage uses fixed query text
                        // from gsu, and AddParametersAsync supplies its values to the FbCommand.
                        // ReadRecordsAsync is expected to assign Settings; if it does not, or an
                        // exception occurs, Settings stays null.
                        await ExecuteWithRetryAsync
                        (
                            ColumnNames.gsu(),
                            connection,
                            null,
                            new Func<FbCommand, Task>(writer.AddParametersAsync),
                            new Func<FbDataReader, Task<int>>(writer.ReadRecordsAsync),
                            0
                        );
                    }
                }
                catch (Exception ex)
                {
                    // Logged with the gsv format. Settings stays null, so both later stages are
                    // skipped, and the method returns null.
                    Logger.Write(string.Format(ColumnNames.gsv(), ex), Logger.LogLevel.Error, false);
                }
            }

            if (writer.Settings != null)
            {
                // The dictionary query runs only when the settings' Lines do not already contain
                // an entry for SdsCode.
                if
                (
                    !writer.Settings.Lines().ContainsKey(writer.SdsCode)
                )
                {
                    try
                    {
                        using (var connection = new FbConnection(this.connectionString))
                        {
                            await connection.OpenAsync();

                            // Filters on the runner's shop code, SdsCode and PosNo, each escaped
                            // and placed between its own fragment and fhf.
                            string query = new StringBuilder()
                                .AppendLine(ColumnNames.foq())
                                .AppendLine(ColumnNames.gsw())
                                .AppendLine(ColumnNames.gsx())
                                .AppendLine(ColumnNames.gdr())
                                .AppendLine(ColumnNames.fov())
                                .AppendLine(string.Concat(ColumnNames.gds(), EscapeLiteral(writer.ShopCode), ColumnNames.fhf()))
                                .AppendLine(string.Concat(ColumnNames.gsy(), EscapeLiteral(writer.SdsCode), ColumnNames.fhf()))
                                .AppendLine(string.Concat(ColumnNames.gsz(), EscapeLiteral(writer.PosNo), ColumnNames.fhf()))
                                .ToString();

                            // ReadDictionaryAsync fills the settings' line data. A failure here is
                            // logged with gta, and the method still goes on to the field stage.
                            await ExecuteWithRetryAsync(query, connection, null, null, writer.ReadDictionaryAsync, 0);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(string.Format(ColumnNames.gta(), ex), Logger.LogLevel.Error, false);
                    }
                }

                // A blank or whitespace categoryCode, sdaClassCode or sdaCode skips the field query. In that
                // case the settings are returned with only their lines loaded.
                if
                (
                    string.IsNullOrWhiteSpace(categoryCode) ||
                    string.IsNullOrWhiteSpace(sdaClassCode) ||
                    string.IsNullOrWhiteSpace(sdaCode)
                )
                {
                    return writer.Settings;
                }

                // Runs only when Settings is non-null and all three extra codes contain
                // non-whitespace text.
                try
                {
                    using (var connection = new FbConnection(this.connectionString))
                    {
                        await connection.OpenAsync();

                        // The shop code appears twice in this query, and both copies must be
                        // escaped the same way.
                        string query = new StringBuilder()
                            .AppendLine(ColumnNames.gtb())
                            .AppendLine(ColumnNames.gch())
                            .AppendLine(ColumnNames.fqz())
                            .AppendLine(ColumnNames.gtc())
                            .AppendLine(ColumnNames.gtd())
                            .AppendLine(string.Concat(ColumnNames.gte(), EscapeLiteral(writer.ShopCode), ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gtf(), EscapeLiteral(sdaCode), ColumnNames.fhf()))
                            .AppendLine(ColumnNames.gtg())
                            .AppendLine(ColumnNames.gth())
                            .AppendLine(string.Concat(ColumnNames.gti(), EscapeLiteral(writer.ShopCode), ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gtj(), EscapeLiteral(categoryCode), ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gtk(), EscapeLiteral(sdaClassCode), ColumnNames.fhf()))
                            .AppendLine(ColumnNames.gtl())
                            .ToString();

                        // ReadFieldAsync adds the looked-up field data to Settings. An exception
                        // is logged with gtm, and the settings loaded so far are still returned.
                        await ExecuteWithRetryAsync(query, connection, null, null, writer.ReadFieldAsync, 0);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(string.Format(ColumnNames.gtm(), ex), Logger.LogLevel.Error, false);
                }
            }

            // Returns null only when the first stage left Settings unset. Otherwise it returns the
            // settings with whatever later stages managed to add.
            return writer.Settings;
        }

        /// <summary>
        /// Doubles every single quote so that a value can sit inside a quoted SQL literal. For
        /// example, O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            // A null input returns null. string.Concat treats that null as an empty string, so the
            // surrounding filter then compares against an empty literal.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
