using System;
using System.Collections.Generic;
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
        /// Fills Details from four queries run in turn on one connection. Returns 0 when all four
        /// finish and 1 when any step throws; data read before the failure stays in Details. Only
        /// the totals and the two maps are reset here. The detail lists get rows appended to
        /// whatever they already hold.
        /// </summary>
        public async Task<int> LoadReportDataAsync(ReportData Details, string path, string noReg, string pemda, DateTime? tglTransaksi = null)
        {

            // Reset the totals so this call's running maxima and sums start from zero. A query
            // that returns no rows leaves its totals at these zeros.
            Details.SetRowCount(0);
            Details.SetPageSize(0);
            Details.counters = new Dictionary<string, int>();
            Details.SetColumnCount(0);
            Details.SetLineNumberValue(0);
            Details.SetOffset(0);
            Details.SetLength(0);
            Details.SetPriority(0);
            Details.SetWeights(new Dictionary<string, double>());
            try
            {

                // The connection is shared by all four queries and disposed on every exit,
                // including the early returns from the catch blocks.
                using (FbConnection con = new FbConnection(connectionString))
                {
                    // The inner catch covers opening and the queries. The outer one also covers
                    // building the connection itself. Both report failure as 1.
                    try
                    {
                        await con.OpenAsync();

                        // Filters are added as literal text, so every caller value goes through
                        // EscapeSqlLiteral first.
                        StringBuilder b_builder01 = new StringBuilder()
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
                        .AppendLine(ColumnNames.fvi() + EscapeSqlLiteral(noReg) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fvj() + EscapeSqlLiteral(path) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fvk() + EscapeSqlLiteral(pemda) + ColumnNames.fhf());

                        // When no date is given the date clause is left out entirely. When one is
                        // given, DateTime's default ToString formats it, so the text follows the
                        // current culture's settings.
                        if (tglTransaksi != null)
                        {
                            b_builder01.AppendLine(ColumnNames.fvl()
                                + tglTransaksi
                                + ColumnNames.fhf());
                        }

                        b_builder01.AppendLine(ColumnNames.fvm())
                        .AppendLine(ColumnNames.fvn());

                        // Each row becomes one ValueRecord. The running totals below are updated
                        // as each record is read.
                        await base.ExecuteWithRetryAsync(b_builder01.ToString(), con, null, null, async (reader) =>
                        {
                            while (await reader.ReadAsync())
                            {
                                var record = new ValueRecord();
                                record.bwd(reader[ColumnNames.epa()].ToString());
                                record.bvx(reader[ColumnNames.eva()].ToString());
                                record.bvi(reader[ColumnNames.hra()].ToString());
                                record.bvg(reader[ColumnNames.hzd()].ToString());
                                record.bvf(reader[ColumnNames.hze()].ToString());
                                record.bvm(reader[ColumnNames.hzf()].ToString());
                                record.bvq(reader[ColumnNames.eoz()].ToString());
                                record.bvu(reader[ColumnNames.hqo()].ToString());
                                record.bvv(reader[ColumnNames.hqn()].ToString());
                                record.bun(reader[ColumnNames.ftk()].ToString());
                                record.bul(reader[ColumnNames.hto()].ToString());
                                record.bwf(reader[ColumnNames.hrv()].ToString());
                                record.buw(reader[ColumnNames.hzg()].ToString());
                                record.bvp(reader[ColumnNames.hzh()].ToString());
                                record.bvf(ObjectExtensions.ToDouble(reader[ColumnNames.hzi()]));
                                record.bve(ObjectExtensions.ToDouble(reader[ColumnNames.hsr()]));
                                record.bvy(reader[ColumnNames.hso()].ToString());
                                record.bvi(ObjectExtensions.ToDouble(reader[ColumnNames.hqr()]));
                                record.bvj(ObjectExtensions.ToDouble(reader[ColumnNames.hqq()]));
                                record.bvh(ObjectExtensions.ToDouble(reader[ColumnNames.hzj()]));
                                record.buo(ObjectExtensions.ToDouble(reader[ColumnNames.hqu()]));
                                record.bvd(ObjectExtensions.ToDouble(reader[ColumnNames.hzk()]));
                                record.bvl(ObjectExtensions.ToDouble(reader[ColumnNames.hrg()]));
                                record.bvb(ObjectExtensions.ToDouble(reader[ColumnNames.hqs()]));
                                record.bvo(ObjectExtensions.ToDouble(reader[ColumnNames.hqt()]));
                                record.bwe(reader[ColumnNames.hzl()].ToString());
                                record.bwg(reader[ColumnNames.hzm()].ToString());
                                record.buv(reader[ColumnNames.hzn()].ToString());
                                record.but(ObjectExtensions.ToDouble(reader[ColumnNames.hzo()]));
                                record.buy(ObjectExtensions.ToDouble(reader[ColumnNames.hzp()]));
                                record.buu(ObjectExtensions.ToDouble(reader[ColumnNames.hzq()]));
                                record.bup(ObjectExtensions.ToDouble(reader[ColumnNames.hzr()]));
                                record.bur(ObjectExtensions.ToDouble(reader[ColumnNames.hzs()]));
                                record.bus(ObjectExtensions.ToDouble(reader[ColumnNames.hzt()]));
                                record.bux(ObjectExtensions.ToDouble(reader[ColumnNames.hzu()]));
                                record.buq(ObjectExtensions.ToDouble(reader[ColumnNames.hzv()]));
                                record.buw(ObjectExtensions.ToDouble(reader[ColumnNames.hzw()]));
                                record.buv(ObjectExtensions.ToDouble(reader[ColumnNames.hzx()]));
                                record.bum(ObjectExtensions.ToDouble(reader[ColumnNames.hvp()]));
                                record.bun(ObjectExtensions.ToDouble(reader[ColumnNames.hxs()]));
                                record.bvs(reader[ColumnNames.hzy()].ToString());
                                record.bvr(reader[ColumnNames.hzz()].ToString());
                                record.bvt(reader[ColumnNames.iaa()].ToString());
                                record.bvz(reader[ColumnNames.hqx()].ToString());
                                record.bwb(reader[ColumnNames.hqv()].ToString());
                                record.bvh(reader[ColumnNames.iab()].ToString());
                                record.bvo(reader[ColumnNames.hxt()].ToString());
                                record.bvn(reader[ColumnNames.hxu()].ToString());
                                record.bvw(reader[ColumnNames.iac()].ToString());
                                record.bva(reader[ColumnNames.hrp()].ToString());
                                record.buy(reader[ColumnNames.ffe()].ToString());
                                record.buu(reader[ColumnNames.iad()].ToString());
                                record.bur(reader[ColumnNames.iae()].ToString());
                                record.bus(reader[ColumnNames.iaf()].ToString());
                                record.but(reader[ColumnNames.iag()].ToString());
                                record.bvk(reader[ColumnNames.iah()].ToString());
                                record.bvj(reader[ColumnNames.iai()].ToString());
                                record.bvl(reader[ColumnNames.iaj()].ToString());
                                record.bvd(reader[ColumnNames.iak()].ToString());
                                record.bul(ObjectExtensions.ToDouble(reader[ColumnNames.ial()]));
                                record.bvb(reader[ColumnNames.iam()].ToString());
                                record.bvk(ObjectExtensions.ToDouble(reader[ColumnNames.ian()]));
                                record.bwa(reader[ColumnNames.hqw()].ToString());
                                record.bux(reader[ColumnNames.iao()].ToString());
                                record.bvc(ObjectExtensions.ToDouble(reader[ColumnNames.iap()]));
                                record.bvg(ObjectExtensions.ToDouble(reader[ColumnNames.iaq()]));
                                record.bum(reader[ColumnNames.iar()].ToString());
                                record.bvm(ObjectExtensions.ToDouble(reader[ColumnNames.hxw()]));
                                record.bvn(ObjectExtensions.ToDouble(reader[ColumnNames.hxx()]));
                                record.buz(ObjectExtensions.ToDouble(reader[ColumnNames.ias()]));
                                record.buz(reader[ColumnNames.iat()].ToString());
                                record.bva(ObjectExtensions.ToDouble(reader[ColumnNames.iau()]));
                                record.buo(reader[ColumnNames.iav()].ToString());
                                record.bup(reader[ColumnNames.iaw()].ToString());
                                record.buq(reader[ColumnNames.hsj()].ToString());
                                record.bwc(reader[ColumnNames.iax()].ToString());
                                record.bwi(reader[ColumnNames.iay()].ToString());
                                record.bwh(reader[ColumnNames.iaz()].ToString());
                                record.bvc(reader[ColumnNames.iba()].ToString());
                                record.bve(reader[ColumnNames.ibb()].ToString());

                                // Running maximum of record.bwg() as an integer. Rows giving 3, 7
                                // and 5 leave 7. Because the start is 0, negative values never
                                // lower it.
                                Details.SetRowCount(ObjectExtensions.ToInt(record.bwg()) > Details.GetRowCount() ? ObjectExtensions.ToInt(record.bwg()) : Details.GetRowCount());

                                // Running maximum of record.bxa(), kept the same way as the one
                                // above.
                                Details.SetPageSize(ObjectExtensions.ToInt(record.bxa()) > Details.GetPageSize() ? ObjectExtensions.ToInt(record.bxa()) : Details.GetPageSize());

                                // Per-key sum of record.bww(), keyed by record.bwp(). A key seen
                                // for the first time starts from the default of GetValueOrDefault.
                                Details.counters[record.bwp()] = (LookupExtensions.GetValueOrDefault(Details.counters, record.bwp()) + ObjectExtensions.ToInt((object)record.bww()));

                                // Grand total of the same amount over all keys, so it always
                                // equals the sum of the counters values. For A:2 and B:3 it is 5.
                                Details.SetColumnCount(Details.GetColumnCount() + ObjectExtensions.ToInt((object)record.bww()));

                                // Adds record.bvm() under record.buo(). The third query later
                                // subtracts from this same map.
                                Details.GetWeights()[record.buo()] = LookupExtensions.GetValueOrDefault(Details.GetWeights(), record.buo()) + record.bvm();

                                Details.GetSecondaryItems().Add(record);
                            }

                            return 0;
                        }, 0);

                        // The second query uses its own filter prefixes (fxt, fxu, fxv, fxw) and
                        // trailing lines. Changing the first query's prefixes does not affect it.
                        StringBuilder b_builder1 = new StringBuilder()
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
                        .AppendLine(ColumnNames.fxt() + EscapeSqlLiteral(noReg) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fxu() + EscapeSqlLiteral(path) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fxv() + EscapeSqlLiteral(pemda) + ColumnNames.fhf());

                        if (tglTransaksi != null)
                        {
                            b_builder1.AppendLine(ColumnNames.fxw()
                                + tglTransaksi
                                + ColumnNames.fhf());
                        }

                        b_builder1.AppendLine(ColumnNames.fxx())
                        .AppendLine(ColumnNames.fxy());


                        // Every row overwrites the four values, so only the last row's values
                        // remain. With no rows they stay 0.
                        await base.ExecuteWithRetryAsync(b_builder1.ToString(), con, null, null, async (reader) =>
                        {
                            while (await reader.ReadAsync())
                            {
                                Details.SetOffset(ObjectExtensions.ToInt(reader[ColumnNames.ibl()]));

                                Details.SetLineNumberValue(ObjectExtensions.ToInt(reader[ColumnNames.ibm()]));

                                Details.SetPriority(ObjectExtensions.ToInt(reader[ColumnNames.ibn()]));

                                Details.SetLength(ObjectExtensions.ToInt(reader[ColumnNames.ibo()]));
                            }


                            return 0;

                        }, 0);

                        // The third query reuses the first query's filter prefixes (fvi, fvj, fvk,
                        // fvl) and trailing lines (fvm, fvn). A change to any of them changes both
                        // queries.
                        StringBuilder b_builder0 = new StringBuilder()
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
                        .AppendLine(ColumnNames.fvi() + EscapeSqlLiteral(noReg) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fvj() + EscapeSqlLiteral(path) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fvk() + EscapeSqlLiteral(pemda) + ColumnNames.fhf());

                        if (tglTransaksi != null)
                        {
                            b_builder0.AppendLine(ColumnNames.fvl()
                                + tglTransaksi
                                + ColumnNames.fhf());
                        }

                        b_builder0.AppendLine(ColumnNames.fvm())
                        .AppendLine(ColumnNames.fvn());

                        // Subtracts each row's amount from the weights map filled by the first
                        // query. A key with 150 added and 40 subtracted ends at 110. A key seen
                        // only here ends at -40. Addition and subtraction commute, so the result
                        // does not depend on which pass reads a key first.
                        await base.ExecuteWithRetryAsync(b_builder0.ToString(), con, null, null, async (reader) =>
                        {
                            while (await reader.ReadAsync())
                            {
                                Details.GetWeights()[reader[ColumnNames.ftk()].ToString()] = LookupExtensions.GetValueOrDefault(Details.GetWeights(), reader[ColumnNames.ftk()].ToString()) - ObjectExtensions.ToDouble(reader[ColumnNames.ibp()]);
                            }

                            return 0;
                        }, 0);

                        // The fourth query's text up to its filters is identical to the first
                        // query in FindMatchingOrderAsync. Edits to the shared fragments affect
                        // both.
                        StringBuilder b_builder2 = new StringBuilder()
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
                        .AppendLine(ColumnNames.fwi() + EscapeSqlLiteral(noReg) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fwj() + EscapeSqlLiteral(path) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fwk() + EscapeSqlLiteral(pemda) + ColumnNames.fhf());

                        if (tglTransaksi != null)
                        {
                            // This query ends at the optional date clause and has no trailing
                            // lines.
                            b_builder2.AppendLine(ColumnNames.fwl() + tglTransaksi + ColumnNames.fhf());
                        }

                        // Each row becomes one PaymentRecord added to GetRows(). The title is
                        // raised along the way.
                        await base.ExecuteWithRetryAsync(b_builder2.ToString(), con, null, null, async (reader) =>
                        {
                            while (await reader.ReadAsync())
                            {
                                var iquery8 = reader[ColumnNames.hqz()].ToString();

                                // Padding to four places with zeros makes short digit strings
                                // compare by value: "9" becomes "0009" and sorts below "0012".
                                // Strings longer than four are compared as they are. The title is
                                // not reset here, so a title already held takes part in the
                                // comparison.
                                if (iquery8.PadLeft(4, '0').CompareTo(Details.GetTitle().PadLeft(4, '0')) > 0)
                                {
                                    Details.SetTitle(iquery8);
                                }

                                var itysTextCaption = Details.GetRows();

                                var ity = new PaymentRecord();
                                ity.Text1 = reader[ColumnNames.epa()].ToString();
                                ity.Text2 = reader[ColumnNames.eva()].ToString();
                                ity.Text3 = reader[ColumnNames.hra()].ToString();
                                ity.Text4 = reader[ColumnNames.hzd()].ToString();
                                ity.Text5 = reader[ColumnNames.hzf()].ToString();
                                ity.Text6 = reader[ColumnNames.eoz()].ToString();

                                // Reuses the value already read for the title comparison instead
                                // of reading the column again.
                                ity.Text7 = iquery8;
                                ity.Text8 = reader[ColumnNames.ibc()].ToString();
                                ity.Text9 = reader[ColumnNames.ibd()].ToString();
                                ity.Text10 = reader[ColumnNames.ibe()].ToString();
                                ity.Text11 = reader[ColumnNames.ibf()].ToString();
                                ity.Text12 = reader[ColumnNames.ibg()].ToString();
                                ity.Text13 = reader[ColumnNames.ibh()].ToString();
                                ity.Text14 = reader[ColumnNames.ibi()].ToString();
                                ity.Text15 = reader[ColumnNames.ibj()].ToString();
                                ity.Text16 = reader[ColumnNames.ibk()].ToString();
                                ity.Text17 = reader[ColumnNames.hqo()].ToString();

                                ity.Amount1 = ObjectExtensions.ToDouble(reader[ColumnNames.hrh()]);
                                ity.Amount2 = ObjectExtensions.ToDouble(reader[ColumnNames.hri()]);
                                ity.Amount3 = ObjectExtensions.ToDouble(reader[ColumnNames.hqu()]);
                                ity.Amount4 = ObjectExtensions.ToDouble(reader[ColumnNames.hrj()]);
                                ity.Amount5 = ObjectExtensions.ToDouble(reader[ColumnNames.hrk()]);
                                ity.Amount6 = ObjectExtensions.ToDouble(reader[ColumnNames.hrl()]);
                                ity.Quantity = ObjectExtensions.ToInt(reader[ColumnNames.hrm()]);

                                ity.Note1 = reader[ColumnNames.hrn()].ToString();
                                ity.Note2 = reader[ColumnNames.hro()].ToString();
                                ity.Note3 = reader[ColumnNames.hrr()].ToString();
                                ity.Note4 = reader[ColumnNames.hrs()].ToString();
                                ity.Note5 = reader[ColumnNames.hrt()].ToString();
                                ity.Note6 = reader[ColumnNames.hru()].ToString();
                                ity.Note7 = reader[ColumnNames.hqx()].ToString();

                                itysTextCaption.Add(ity);

                            }

                            return 0;

                        }, 0);
                    }
                    catch (Exception)
                    {
                        return 1;
                    }

                }
            }
            catch (Exception)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// The positional arguments feed the finder as follows. The first is ExcludedOrderNo, the
        /// second TableCd, the third OrderNo and the fourth LinkedOrderNo. ReportFrom and ReportTo
        /// bound both queries.
        /// </summary>
        public async Task<int> FindMatchingOrderAsync(string Server, string Database, string UserName, string Password, string ReportFrom, string ReportTo)
        {
            var matchFinder = new OrderMatchFinder();
            matchFinder.ExcludedOrderNo = Server;
            matchFinder.TableCd = Database;
            matchFinder.OrderNo = UserName;
            matchFinder.LinkedOrderNo = Password;
            // Stays 0 if an exception is thrown before any query returns. The caller then sees the
            // same value as when the first query returns 0.
            int result = 0;
            try
            {
                using (FbConnection con = new FbConnection(connectionString))
                {
                    await con.OpenAsync();
                    StringBuilder b_builder02 = new StringBuilder()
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
                    .AppendLine(ColumnNames.fwi() + EscapeSqlLiteral(ReportFrom) + ColumnNames.fhf())
                    .AppendLine(ColumnNames.fwj() + EscapeSqlLiteral(ReportTo) + ColumnNames.fhf())
                    .AppendLine(ColumnNames.fwk() + EscapeSqlLiteral(matchFinder.OrderNo) + ColumnNames.fhf());

                    // The first query filters on the report range and OrderNo. Its reader callback
                    // decides the result.
                    result = await base.ExecuteWithRetryAsync(b_builder02.ToString(), con, null, null, matchFinder.ReadMatchAsync, 0);

                    // The second query runs only when the first one returned 0. Its result then
                    // replaces the first result.
                    if (result == 0)
                    {
                        // This query filters on TableCd instead of OrderNo. fwl() here is a full
                        // line of the query. In LoadReportDataAsync the same fragment starts the
                        // date clause.
                        StringBuilder b_builder = new StringBuilder()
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
                        .AppendLine(ColumnNames.fwu() + EscapeSqlLiteral(ReportFrom) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fwv() + EscapeSqlLiteral(ReportTo) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fww() + EscapeSqlLiteral(matchFinder.TableCd) + ColumnNames.fhf())
                        .AppendLine(ColumnNames.fwx());

                        result = await base.ExecuteWithRetryAsync(b_builder.ToString(), con, null, null, matchFinder.ReadLinkAsync, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown. The method then returns whatever result
                // held at that point.
                Logger.rk(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
            }

            return result;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside one single-quoted SQL literal. For
        /// example, it's becomes it''s. Null stays null, and when a null is concatenated into the
        /// query it adds no text.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
