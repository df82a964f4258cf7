/*
 * Loads report data and looks up a matching order in a Firebird database by building SQL text from
 * fragments returned by ColumnNames. Shop, date and order values are spliced in as quoted literals
 * once EscapeSqlLiteral has doubled their single quotes. LoadReportDataAsync resets a ReportData
 * and then runs four queries in a fixed order over one connection. Each query hands its rows to a
 * DetailRecordReader callback, and all of them write into that same ReportData.
 * FindMatchingOrderAsync runs one query through an OrderMatchFinder and, only when that returns 0,
 * a second query keyed on the table code. Both methods report failure through return codes instead
 * of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;
using FirebirdSql.Data.FirebirdClient;
using App.Domain;
using Records;
using ColumnNames = App2.ColumnNames;

namespace App.Records
{
    internal partial class FirebirdSchemaInstaller : FirebirdDataAccess
    {
        /// <summary>
        /// Returns 0 when all four queries ran without throwing and 1 when anything threw, whether
        /// opening the connection or a reader callback. In the failure case Details keeps whatever
        /// the earlier readers already wrote. A null transactionDate drops the date clause from the
        /// three queries that have one.
        /// </summary>
        public async Task<int> LoadReportDataAsync(ReportData Details, string orderDate, string shopCode, string externalOrderNo, DateTime? transactionDate = null)
        {

            // Reset the totals so this call's running maxima and sums start from zero. A query
            // that returns no rows leaves its totals at these zeros.
            // The four readers below fill Details; they are the DetailRecordReader methods that
            // LoadReportDataAsync(tableCode, shopCode, saleDate) uses as well.
            var detailReader = new DetailRecordReader { Details = Details };
            Details.SetRowCount(0);
            Details.SetPageSize(0);
            // Counters and weights get new dictionaries rather than being cleared, so a reference
            // the caller kept to the old dictionary stops seeing updates from this load.
            Details.counters = new Dictionary<string, int>();
            Details.SetColumnCount(0);
            Details.SetLineNumberValue(0);
            Details.SetOffset(0);
            Details.SetLength(0);
            Details.SetPriority(0);
            Details.SetWeights(new Dictionary<string, double>());
            try
            {

                // The using block disposes the connection on every path, including the early
                // return from the inner catch.
                using (FbConnection con = new FbConnection(connectionString))
                {
                    // Both catches return 1. The outer one also covers exceptions raised while the
                    // connection is created or disposed, outside the inner try.
                    try
                    {
                        await con.OpenAsync();

                        // The batch and summary queries share the head fragments fux to fvd, the
                        // filter fragments fvi, fvj, fvk and fvl, and the closing fvm and fvn.
                        // Editing any of these changes both queries. Each value sits between its
                        // filter fragment and fhf, so the escaped text is the only part the caller
                        // controls.
                        StringBuilder batchQuery = new StringBuilder()
                        .AppendLine(ColumnNames.foq())
                        .AppendLine(ColumnNames.fux())
                        .AppendLine(ColumnNames.fuy())
                        .AppendLine(ColumnNames.fuz())
                        .AppendLine(ColumnNames.fva())
                        .AppendLine(ColumnNames.fvb())
                        .AppendLine(ColumnNames.fvc())
                        .AppendLine(ColumnNames.fvd())
                        .AppendLine(ColumnNames.fqz())
                        .AppendLine(ColumnNames.fve())
                        .AppendLine(ColumnNames.frb())
                        .AppendLine(ColumnNames.fvf())
                        .AppendLine(ColumnNames.fvg())
                        .AppendLine(ColumnNames.fvh())
                        .AppendLine(ColumnNames.fov())
                        .AppendLine(ColumnNames.fvi() + EscapeSqlLiteral(shopCode) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fvj() + EscapeSqlLiteral(orderDate) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fvk() + EscapeSqlLiteral(externalOrderNo) + ColumnNames.fhf());

                        // When no date is given the date clause is left out entirely. When one is
                        // given, it is written as yyyy-MM-dd HH:mm:ss whatever the current culture.
                        if (transactionDate != null)
                        {
                            // HH is the 24-hour clock, so a quarter past three in the afternoon is
                            // written as 15:15:00, never 03:15:00.
                            batchQuery.AppendLine(ColumnNames.fvl()
                                + transactionDate.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                                + ColumnNames.fhf());
                        }

                        batchQuery.AppendLine(ColumnNames.fvm())
                        .AppendLine(ColumnNames.fvn());

                        // The count or code returned here is discarded. What ReadBatchAsync stores
                        // in Details is this step's only result.
                        await base.ExecuteWithRetryAsync(batchQuery.ToString(), con, null, null, detailReader.ReadBatchAsync, 0);

                        // The footer query has its own filter fragments, fxt to fxy, and shares
                        // none of the batch query's filter lines. A change to one filter has to be
                        // made in both.
                        StringBuilder footerQuery = new StringBuilder()
                        .AppendLine(ColumnNames.foq())
                        .AppendLine(ColumnNames.fvo())
                        .AppendLine(ColumnNames.fxg())
                        .AppendLine(ColumnNames.fxh())
                        .AppendLine(ColumnNames.fxi())
                        .AppendLine(ColumnNames.fxj())
                        .AppendLine(ColumnNames.fxk())
                        .AppendLine(ColumnNames.fxl())
                        .AppendLine(ColumnNames.frb())
                        .AppendLine(ColumnNames.fqz())
                        .AppendLine(ColumnNames.fxm())
                        .AppendLine(ColumnNames.frb())
                        .AppendLine(ColumnNames.fxn())
                        .AppendLine(ColumnNames.fxo())
                        .AppendLine(ColumnNames.fxp())
                        .AppendLine(ColumnNames.fxq())
                        .AppendLine(ColumnNames.fxr())
                        .AppendLine(ColumnNames.fxs())
                        .AppendLine(ColumnNames.fov())
                        .AppendLine(ColumnNames.fxt() + EscapeSqlLiteral(shopCode) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fxu() + EscapeSqlLiteral(orderDate) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fxv() + EscapeSqlLiteral(externalOrderNo) + ColumnNames.fhf());

                        if (transactionDate != null)
                        {
                            footerQuery.AppendLine(ColumnNames.fxw()
                                + transactionDate.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                                + ColumnNames.fhf());
                        }

                        footerQuery.AppendLine(ColumnNames.fxx())
                        .AppendLine(ColumnNames.fxy());


                        // The footer runs second, after the batch reader has already written to
                        // Details.
                        await base.ExecuteWithRetryAsync(footerQuery.ToString(), con, null, null, detailReader.ReadFooterAsync, 0);

                        // Beyond the batch query's head and filter, this query adds the join
                        // fragments fwa to fwh and finetrs. The fwa to fwh lines also appear in
                        // the trailer query and in FindMatchingOrderAsync.
                        StringBuilder summaryQuery = new StringBuilder()
                        .AppendLine(ColumnNames.foq())
                        .AppendLine(ColumnNames.fux())
                        .AppendLine(ColumnNames.fuy())
                        .AppendLine(ColumnNames.fuz())
                        .AppendLine(ColumnNames.fva())
                        .AppendLine(ColumnNames.fvb())
                        .AppendLine(ColumnNames.fvc())
                        .AppendLine(ColumnNames.fvd())
                        .AppendLine(ColumnNames.frb())
                        .AppendLine(ColumnNames.fqz())
                        .AppendLine(ColumnNames.fwa())
                        .AppendLine(ColumnNames.frb())
                        .AppendLine(ColumnNames.fwb())
                        .AppendLine(ColumnNames.fwc())
                        .AppendLine(ColumnNames.fwd())
                        .AppendLine(ColumnNames.fqz())
                        .AppendLine(ColumnNames.fwe())
                        .AppendLine(ColumnNames.frb())
                        .AppendLine(ColumnNames.fwf())
                        .AppendLine(ColumnNames.fwg())
                        .AppendLine(ColumnNames.fwh())
                        .AppendLine(ColumnNames.finetrs())
                        .AppendLine(ColumnNames.fov())
                        .AppendLine(ColumnNames.fvi() + EscapeSqlLiteral(shopCode) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fvj() + EscapeSqlLiteral(orderDate) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fvk() + EscapeSqlLiteral(externalOrderNo) + ColumnNames.fhf());

                        if (transactionDate != null)
                        {
                            summaryQuery.AppendLine(ColumnNames.fvl()
                                + transactionDate.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                                + ColumnNames.fhf());
                        }

                        summaryQuery.AppendLine(ColumnNames.fvm())
                        .AppendLine(ColumnNames.fvn());

                        await base.ExecuteWithRetryAsync(summaryQuery.ToString(), con, null, null, detailReader.ReadSummaryAsync, 0);

                        // The fragments fvu to fwh plus fwi, fwj and fwk are the same sequence as
                        // orderQuery in FindMatchingOrderAsync. Here the date filter uses
                        // orderDate where that method uses saleDate, and the optional time clause
                        // can be appended. Unlike the other three queries, nothing follows the
                        // date clause.
                        StringBuilder trailerQuery = new StringBuilder()
                        .AppendLine(ColumnNames.foq())
                        .AppendLine(ColumnNames.fvu())
                         .AppendLine(ColumnNames.fvv())
                        .AppendLine(ColumnNames.fvw())
                        .AppendLine(ColumnNames.fvx())
                        .AppendLine(ColumnNames.fvy())
                        .AppendLine(ColumnNames.fvz())
                        .AppendLine(ColumnNames.fqz())
                        .AppendLine(ColumnNames.fwa())
                        .AppendLine(ColumnNames.frb())
                        .AppendLine(ColumnNames.fwb())
                        .AppendLine(ColumnNames.fwc())
                        .AppendLine(ColumnNames.fwd())
                        .AppendLine(ColumnNames.fqz())
                        .AppendLine(ColumnNames.fwe())
                        .AppendLine(ColumnNames.frb())
                        .AppendLine(ColumnNames.fwf())
                        .AppendLine(ColumnNames.fwg())
                        .AppendLine(ColumnNames.fwh())
                        .AppendLine(ColumnNames.fov())
                        .AppendLine(ColumnNames.fwi() + EscapeSqlLiteral(shopCode) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fwj() + EscapeSqlLiteral(orderDate) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fwk() + EscapeSqlLiteral(externalOrderNo) + ColumnNames.fhf());

                        if (transactionDate != null)
                        {
                            // The same invariant-culture 24-hour format as the other date clauses,
                            // behind the trailer's own fwl fragment.
                            trailerQuery.AppendLine(ColumnNames.fwl() + transactionDate.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + ColumnNames.fhf());
                        }

                        // Each row becomes one PaymentRecord added to GetLoadedPayments(). The title is
                        // raised along the way.
                        await base.ExecuteWithRetryAsync(trailerQuery.ToString(), con, null, null, detailReader.ReadTrailerAsync, 0);
                    }
                    catch (Exception)
                    {
                        // Returning here skips the queries that have not run yet, so an error in
                        // the summary step leaves the trailer's payments unloaded.
                        return 1;
                    }

                }
            }
            catch (Exception)
            {
                return 1;
            }

            // Reached only when no exception escaped, whatever the four queries returned.
            return 0;
        }

        /// <summary>
        /// The positional arguments feed the finder as follows. The first is ExternalOrderSeq, the
        /// second TableCd, the third ExternalOrderNo and the fourth OrderNo. shopCode and saleDate
        /// bound both queries.
        /// </summary>
        public async Task<int> FindMatchingOrderAsync(string externalOrderSeq, string tableCode, string externalOrderNo, string orderNo, string shopCode, string saleDate)
        {
            // Only ExternalOrderNo and TableCd are also written into SQL text. ExternalOrderSeq
            // and OrderNo reach only the finder object that the reader callbacks are bound to.
            var matchFinder = new OrderMatchFinder();
            matchFinder.ExternalOrderSeq = externalOrderSeq;
            matchFinder.TableCd = tableCode;
            matchFinder.ExternalOrderNo = externalOrderNo;
            matchFinder.OrderNo = orderNo;
            // A failed connection or query gives -5, which no reader returns.
            int result = 0;
            try
            {
                // One connection serves both queries and is disposed by the using block before the
                // catch runs.
                using (FbConnection con = new FbConnection(connectionString))
                {
                    await con.OpenAsync();
                    StringBuilder orderQuery = new StringBuilder()
                    .AppendLine(ColumnNames.foq())
                    .AppendLine(ColumnNames.fvu())
                    .AppendLine(ColumnNames.fvv())
                    .AppendLine(ColumnNames.fvw())
                    .AppendLine(ColumnNames.fvx())
                    .AppendLine(ColumnNames.fvy())
                    .AppendLine(ColumnNames.fvz())
                    .AppendLine(ColumnNames.fqz())
                    .AppendLine(ColumnNames.fwa())
                    .AppendLine(ColumnNames.frb())
                    .AppendLine(ColumnNames.fwb())
                    .AppendLine(ColumnNames.fwc())
                    .AppendLine(ColumnNames.fwd())
                    .AppendLine(ColumnNames.fqz())
                    .AppendLine(ColumnNames.fwe())
                    .AppendLine(ColumnNames.frb())
                    .AppendLine(ColumnNames.fwf())
                    .AppendLine(ColumnNames.fwg())
                    .AppendLine(ColumnNames.fwh())
                    .AppendLine(ColumnNames.fov())
                    .AppendLine(ColumnNames.fwi() + EscapeSqlLiteral(shopCode) + ColumnNames.fhf())
                    .AppendLine(ColumnNames.fwj() + EscapeSqlLiteral(saleDate) + ColumnNames.fhf())
                    .AppendLine(ColumnNames.fwk() + EscapeSqlLiteral(matchFinder.ExternalOrderNo) + ColumnNames.fhf());

                    // The first query filters on the shop, the sale date and ExternalOrderNo. Its reader callback
                    // decides the result.
                    result = await base.ExecuteWithRetryAsync(orderQuery.ToString(), con, null, null, matchFinder.ReadMatchAsync, 0);

                    // The table query runs only when the first callback result is exactly 0. Any
                    // other value, positive or negative, is returned as it stands.
                    if (result == 0)
                    {
                        // This query filters on TableCd instead of ExternalOrderNo. fwl() here is a full
                        // line of the query. In LoadReportDataAsync the same fragment starts the
                        // date clause.
                        StringBuilder tableQuery = new StringBuilder()
                        .AppendLine(ColumnNames.foq())
                        .AppendLine(ColumnNames.fwl())
                        .AppendLine(ColumnNames.fwm())
                        .AppendLine(ColumnNames.fwn())
                        .AppendLine(ColumnNames.fwo())
                        .AppendLine(ColumnNames.fwp())
                        .AppendLine(ColumnNames.fwq())
                        .AppendLine(ColumnNames.frb())
                        .AppendLine(ColumnNames.fwr())
                        .AppendLine(ColumnNames.fws())
                        .AppendLine(ColumnNames.fwt())
                        .AppendLine(ColumnNames.fov())
                        .AppendLine(ColumnNames.fwu() + EscapeSqlLiteral(shopCode) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fwv() + EscapeSqlLiteral(saleDate) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fww() + EscapeSqlLiteral(matchFinder.TableCd) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fwx());

                        // This result replaces the first one, so the caller sees only the second
                        // query's outcome whenever it runs.
                        result = await base.ExecuteWithRetryAsync(tableQuery.ToString(), con, null, null, matchFinder.ReadLinkAsync, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown; the caller sees -5.
                Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
                // -5 overwrites any result already set by the first query, so a failure in the
                // second query also yields -5.
                result = -5;
            }

            // The value is 0 or the last callback result when both queries ran, and -5 after an
            // exception.
            return result;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal. For example,
        /// a'b becomes a''b, which the database reads back as a'b. A null input returns null, and
        /// C# string concatenation turns that null into an empty literal between the fragment and
        /// fhf.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
