using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using a;
using App.Domain;
using FirebirdSql.Data.FirebirdClient;
using Records;

namespace App.Records {
    internal partial class FirebirdSchemaInstaller : FirebirdDataAccess {
        private sealed partial class DcReasonListReader {
            /// <summary>
            /// Fills the reason-code list on Context.MasterInfo with one entry per row, in reader
            /// order, each holding the code column and the name column. Context and its MasterInfo
            /// must already exist, because the new list is assigned onto them before any row is
            /// read.
            /// </summary>
            internal async Task<int> LoadDcReasonsAsync(FbDataReader reader) {
                // A new list replaces the old one before reading, so entries from an earlier call
                // are dropped rather than merged. An empty result leaves an empty list in place,
                // not null.
                Context.MasterInfo.DCREASONCODE = new List<LANNOVIO._Clients._ZeroMq.MasterInfoResponse.MasterInfoData.DcReasonInfo>();
                while (await reader.ReadAsync()) {
                    // ReasonInfo is reassigned on every row, so after the loop it holds the same
                    // object as the last list item. With no rows it keeps whatever it held before
                    // the call.
                    ReasonInfo = new LANNOVIO._Clients._ZeroMq.MasterInfoResponse.MasterInfoData.DcReasonInfo(){DC_REASON_CD = reader[ColumnNames.hut()].ToString(), DC_REASON_NM = reader[ColumnNames.htp()].ToString()};
                    Context.MasterInfo.DCREASONCODE.Add(ReasonInfo);
                }
                // The result is 0 however many rows were read; callers get the data through
                // Context, not through the return value.
                return 0;
            }
        }
        /// <summary>
        /// Captures a single text column into Name, which the caller reads after awaiting
        /// ReadNameAsync.
        /// </summary>
        private sealed class ReasonNameReader {
            public string Name;
            internal async Task<int> ReadNameAsync(FbDataReader reader) {
                while (await reader.ReadAsync()) {
                    // Each row overwrites Name, so with several rows only the last one survives.
                    // With no rows Name keeps its earlier value, which is null on a new instance.
                    Name = reader[ColumnNames.htv()].ToString();
                }
                return 0;
            }
        }
        /// <summary>
        /// Captures a single integer column into Code, which the caller reads after awaiting
        /// ReadCodeAsync.
        /// </summary>
        private sealed class CodeNumberReader {
            public int Code;
            internal async Task<int> ReadCodeAsync(FbDataReader reader) {
                while (await reader.ReadAsync()) {
                    // Last row wins, as in ReasonNameReader. An empty result leaves Code
                    // unchanged, which is 0 on a new instance.
                    Code = ObjectExtensions.ToInt(reader[ColumnNames.hqm()]);
                }
                return 0;
            }
        }
        private sealed partial class DetailRecordReader {
            public ReportData Details;
            /// <summary>
            /// For each row, builds a MeasurementRecord and a TableQrSettings and passes both to
            /// Details. Details must already refer to the report that collects them, since every
            /// row calls methods on it.
            /// </summary>
            internal async Task<int> ReadDetailRecordsAsync(FbDataReader reader) {
                while (await reader.ReadAsync()) {
                    // report here and qrReport below are both read from Details inside the loop,
                    // so a change to Details between rows is seen by the next row.
                    ReportData report = Details;
                    // A fresh record per row, so the object handed to SetHeader is never one that
                    // an earlier row also filled.
                    MeasurementRecord record = new MeasurementRecord();
                    // The number in each setter name does not follow the reading order. When
                    // editing, match each column to its setter by name, not by position in the
                    // list.
                    record.Label62(reader[ColumnNames.epa()].ToString());
                    record.Label59(reader[ColumnNames.eva()].ToString());
                    record.Label49(reader[ColumnNames.hra()].ToString());
                    record.Label53(reader[ColumnNames.eoz()].ToString());
                    record.Label20(reader[ColumnNames.huu()].ToString());
                    record.Label48(reader[ColumnNames.hth()].ToString());
                    record.Label34(reader[ColumnNames.huv()].ToString());
                    record.Measure51(ObjectExtensions.ToDouble(reader[ColumnNames.huw()]));
                    record.Measure49(ObjectExtensions.ToDouble(reader[ColumnNames.hux()]));
                    record.Measure44(ObjectExtensions.ToDouble(reader[ColumnNames.hrg()]));
                    record.Measure50(ObjectExtensions.ToDouble(reader[ColumnNames.huy()]));
                    record.Measure22(ObjectExtensions.ToDouble(reader[ColumnNames.hqs()]));
                    record.Measure53(ObjectExtensions.ToDouble(reader[ColumnNames.huz()]));
                    record.Measure52(ObjectExtensions.ToDouble(reader[ColumnNames.hqt()]));
                    record.Measure33(ObjectExtensions.ToDouble(reader[ColumnNames.hva()]));
                    record.Measure32(ObjectExtensions.ToDouble(reader[ColumnNames.hvb()]));
                    record.Measure27(ObjectExtensions.ToDouble(reader[ColumnNames.hvc()]));
                    record.Measure28(ObjectExtensions.ToDouble(reader[ColumnNames.hvd()]));
                    record.Measure41(ObjectExtensions.ToDouble(reader[ColumnNames.hve()]));
                    record.Measure1(ObjectExtensions.ToDouble(reader[ColumnNames.hvf()]));
                    record.Measure3(ObjectExtensions.ToDouble(reader[ColumnNames.hvg()]));
                    record.Measure54(ObjectExtensions.ToDouble(reader[ColumnNames.hvh()]));
                    record.Measure48(ObjectExtensions.ToDouble(reader[ColumnNames.hvi()]));
                    record.Measure47(ObjectExtensions.ToDouble(reader[ColumnNames.hvj()]));
                    record.Measure7(ObjectExtensions.ToDouble(reader[ColumnNames.hvk()]));
                    record.Measure29(ObjectExtensions.ToDouble(reader[ColumnNames.hvl()]));
                    record.Measure42(ObjectExtensions.ToDouble(reader[ColumnNames.hvm()]));
                    record.Label6(reader[ColumnNames.hvn()].ToString());
                    record.Label3(reader[ColumnNames.hvo()].ToString());
                    record.Measure8(ObjectExtensions.ToDouble(reader[ColumnNames.hvp()]));
                    record.Measure13(ObjectExtensions.ToDouble(reader[ColumnNames.hvq()]));
                    record.Measure18(ObjectExtensions.ToDouble(reader[ColumnNames.hvr()]));
                    record.Measure16(ObjectExtensions.ToDouble(reader[ColumnNames.hvs()]));
                    record.Measure10(ObjectExtensions.ToDouble(reader[ColumnNames.hvt()]));
                    record.Measure12(ObjectExtensions.ToDouble(reader[ColumnNames.hvu()]));
                    record.Measure20(ObjectExtensions.ToDouble(reader[ColumnNames.hvv()]));
                    record.Measure17(ObjectExtensions.ToDouble(reader[ColumnNames.hvw()]));
                    record.Measure11(ObjectExtensions.ToDouble(reader[ColumnNames.hvx()]));
                    record.Measure15(ObjectExtensions.ToDouble(reader[ColumnNames.hvy()]));
                    record.Measure14(ObjectExtensions.ToDouble(reader[ColumnNames.hvz()]));
                    record.Measure39(ObjectExtensions.ToDouble(reader[ColumnNames.hwa()]));
                    record.Measure40(ObjectExtensions.ToDouble(reader[ColumnNames.hwb()]));
                    record.Measure2(ObjectExtensions.ToDouble(reader[ColumnNames.hwc()]));
                    record.quantity52(ObjectExtensions.ToInt(reader[ColumnNames.hwd()]));
                    record.quantity12(ObjectExtensions.ToInt(reader[ColumnNames.hwe()]));
                    record.quantity22(ObjectExtensions.ToInt(reader[ColumnNames.hwf()]));
                    record.quantity32(ObjectExtensions.ToInt(reader[ColumnNames.hwg()]));
                    record.quantity42(ObjectExtensions.ToInt(reader[ColumnNames.hwh()]));
                    record.Label37(reader[ColumnNames.hrp()].ToString());
                    record.Label29(reader[ColumnNames.ffe()].ToString());
                    record.Label47(reader[ColumnNames.hwi()].ToString());
                    record.Label2(reader[ColumnNames.hss()].ToString());
                    record.Label61(reader[ColumnNames.hwj()].ToString());
                    record.Label60(reader[ColumnNames.hwk()].ToString());
                    record.Label9(reader[ColumnNames.hwl()].ToString());
                    record.Label54(reader[ColumnNames.hwm()].ToString());
                    record.Label38(reader[ColumnNames.hre()].ToString());
                    record.Label5(reader[ColumnNames.hwn()].ToString());
                    record.Label45(reader[ColumnNames.hwo()].ToString());
                    record.Label10(reader[ColumnNames.hwp()].ToString());
                    record.Label11(reader[ColumnNames.hwq()].ToString());
                    record.Label46(reader[ColumnNames.hwr()].ToString());
                    record.Label27(reader[ColumnNames.hws()].ToString());
                    record.Label21(reader[ColumnNames.hwt()].ToString());
                    record.Label19(reader[ColumnNames.hwu()].ToString());
                    record.Label17(reader[ColumnNames.hwv()].ToString());
                    record.Label24(reader[ColumnNames.hww()].ToString());
                    record.Label26(reader[ColumnNames.hwx()].ToString());
                    record.Label23(reader[ColumnNames.hwy()].ToString());
                    record.Label22(reader[ColumnNames.hwz()].ToString());
                    record.Label14(reader[ColumnNames.hxa()].ToString());
                    record.Label13(reader[ColumnNames.hxb()].ToString());
                    record.Label12(reader[ColumnNames.hxc()].ToString());
                    record.Label15(reader[ColumnNames.hxd()].ToString());
                    record.Label16(reader[ColumnNames.hxe()].ToString());
                    record.Label63(reader[ColumnNames.hxf()].ToString());
                    record.Label56(reader[ColumnNames.hxg()].ToString());
                    record.Measure38(ObjectExtensions.ToDouble(reader[ColumnNames.hxh()]));
                    record.Measure37(ObjectExtensions.ToDouble(reader[ColumnNames.hxi()]));
                    record.Label57(reader[ColumnNames.hxj()].ToString());
                    record.Label58(reader[ColumnNames.hxk()].ToString());
                    record.Measure5(ObjectExtensions.ToDouble(reader[ColumnNames.hst()]));
                    record.Label52(reader[ColumnNames.hxl()].ToString());
                    record.Label1(reader[ColumnNames.hxm()].ToString());
                    record.Label41(reader[ColumnNames.hxn()].ToString());
                    record.Measure30(ObjectExtensions.ToDouble(reader[ColumnNames.hxo()]));
                    record.Measure35(ObjectExtensions.ToDouble(reader[ColumnNames.hxp()]));
                    record.Measure4(ObjectExtensions.ToDouble(reader[ColumnNames.hxq()]));
                    record.Measure6(ObjectExtensions.ToDouble(reader[ColumnNames.hxr()]));
                    record.Label4(reader[ColumnNames.hsu()].ToString());
                    record.Measure9(ObjectExtensions.ToDouble(reader[ColumnNames.hxs()]));
                    record.Label51(reader[ColumnNames.hxt()].ToString());
                    record.Label50(reader[ColumnNames.hxu()].ToString());
                    record.Label55(reader[ColumnNames.hxv()].ToString());
                    record.Measure45(ObjectExtensions.ToDouble(reader[ColumnNames.hxw()]));
                    record.Measure46(ObjectExtensions.ToDouble(reader[ColumnNames.hxx()]));
                    record.Measure19(ObjectExtensions.ToDouble(reader[ColumnNames.hxy()]));
                    record.Label33(reader[ColumnNames.hxz()].ToString());
                    record.Label31(reader[ColumnNames.hya()].ToString());
                    record.Label32(reader[ColumnNames.hyb()].ToString());
                    record.Measure36(ObjectExtensions.ToDouble(reader[ColumnNames.hyc()]));
                    record.Measure21(ObjectExtensions.ToDouble(reader[ColumnNames.hyd()]));
                    record.Label42(reader[ColumnNames.hye()].ToString());
                    record.Label43(reader[ColumnNames.hyf()].ToString());
                    record.Label44(reader[ColumnNames.hyg()].ToString());
                    record.Label40(reader[ColumnNames.hyh()].ToString());
                    record.Label39(reader[ColumnNames.hyi()].ToString());
                    record.Label28(reader[ColumnNames.hyj()].ToString());
                    record.Measure34(ObjectExtensions.ToDouble(reader[ColumnNames.hyk()]));
                    record.Label25(reader[ColumnNames.hyl()].ToString());
                    record.Label18(reader[ColumnNames.hym()].ToString());
                    record.Measure31(ObjectExtensions.ToDouble(reader[ColumnNames.hyn()]));
                    record.Measure25(ObjectExtensions.ToDouble(reader[ColumnNames.hyo()]));
                    record.Measure43(ObjectExtensions.ToDouble(reader[ColumnNames.hyp()]));
                    record.Label35(reader[ColumnNames.hyq()].ToString());
                    record.Measure23(ObjectExtensions.ToDouble(reader[ColumnNames.hyr()]));
                    record.Measure24(ObjectExtensions.ToDouble(reader[ColumnNames.hys()]));
                    record.Label7(reader[ColumnNames.hyt()].ToString());
                    record.Label8(reader[ColumnNames.hyu()].ToString());
                    record.Label30(reader[ColumnNames.hyv()].ToString());
                    record.Measure26(ObjectExtensions.ToDouble(reader[ColumnNames.hyw()]));
                    record.Label36(reader[ColumnNames.hyx()].ToString());
                    // The record is passed to SetHeader on every row. This method keeps no list of
                    // its own, so what remains after a multi-row result is decided inside Details.
                    report.SetHeader(record);
                    ReportData qrReport = Details;
                    TableQrSettings settings = new TableQrSettings();
                    // Line1 to Line3 reuse the columns already given to Label62, Label59 and
                    // Label49, so the header record and the QR settings carry matching values for
                    // them.
                    settings.Line1 = reader[ColumnNames.epa()].ToString();
                    settings.Line2 = reader[ColumnNames.eva()].ToString();
                    settings.Line3 = reader[ColumnNames.hra()].ToString();
                    settings.Line4 = reader[ColumnNames.hyy()].ToString();
                    settings.Line5 = reader[ColumnNames.evj()].ToString();
                    settings.Line6 = reader[ColumnNames.hyz()].ToString();
                    settings.Line7 = reader[ColumnNames.hza()].ToString();
                    settings.Line8 = reader[ColumnNames.htq()].ToString();
                    settings.Line9 = reader[ColumnNames.euw()].ToString();
                    settings.Line10 = reader[ColumnNames.hzb()].ToString();
                    settings.Line11 = reader[ColumnNames.hrb()].ToString();
                    // Line12 and Line13 reuse the columns given to Label61 and Label60 above.
                    settings.Line12 = reader[ColumnNames.hwj()].ToString();
                    settings.Line13 = reader[ColumnNames.hwk()].ToString();
                    settings.Line14 = reader[ColumnNames.hzc()].ToString();
                    // A new settings object is built and handed over on each row, just as the
                    // header record is.
                    qrReport.SetTableQrSettings(settings);
                }
                // Always 0. The rows are delivered through Details, not the return value.
                return 0;
            }
            /// <summary>
            /// Adds one value record per row to GetLoadedItems and keeps the running counters (same rows as the first query of the ReportData overload of LoadReportDataAsync).
            /// </summary>
            internal async Task<int> ReadBatchAsync(FbDataReader reader) {
                while (await reader.ReadAsync())
                {
                    // A fresh ValueRecord per row. It is added to GetLoadedItems only after the
                    // counters below have been updated from it. A failure while filling or
                    // counting therefore leaves the row out of the list, though any counter
                    // already updated before the failure stays changed.
                    var record = new ValueRecord();
                    record.SetText45(reader[ColumnNames.epa()].ToString());
                    record.SetText39(reader[ColumnNames.eva()].ToString());
                    record.SetText24(reader[ColumnNames.hra()].ToString());
                    record.SetText22(reader[ColumnNames.hzd()].ToString());
                    record.SetText21(reader[ColumnNames.hze()].ToString());
                    // SetText28 feeds the running maximum kept with SetRowCount below.
                    record.SetText28(reader[ColumnNames.hzf()].ToString());
                    record.SetText32(reader[ColumnNames.eoz()].ToString());
                    // SetText36 is the key of the per-key counters below. ReadTrailerAsync copies
                    // the same column into Text17 of each payment record.
                    record.SetText36(reader[ColumnNames.hqo()].ToString());
                    record.SetText37(reader[ColumnNames.hqn()].ToString());
                    // SetText03 is the key of the weight map below. It reads the same column that
                    // ReadSummaryAsync keys its subtractions by, which is how the two methods meet
                    // on the same entries.
                    record.SetText03(reader[ColumnNames.ftk()].ToString());
                    record.SetText01(reader[ColumnNames.hto()].ToString());
                    record.SetText47(reader[ColumnNames.hrv()].ToString());
                    record.SetText12(reader[ColumnNames.hzg()].ToString());
                    record.SetText31(reader[ColumnNames.hzh()].ToString());
                    record.SetNumber21(ObjectExtensions.ToDouble(reader[ColumnNames.hzi()]));
                    record.SetNumber20(ObjectExtensions.ToDouble(reader[ColumnNames.hsr()]));
                    record.SetText40(reader[ColumnNames.hso()].ToString());
                    // SetNumber24 is the amount added both to the per-key counter and to the
                    // column count below.
                    record.SetNumber24(ObjectExtensions.ToDouble(reader[ColumnNames.hqr()]));
                    record.SetNumber25(ObjectExtensions.ToDouble(reader[ColumnNames.hqq()]));
                    record.SetNumber23(ObjectExtensions.ToDouble(reader[ColumnNames.hzj()]));
                    record.SetNumber04(ObjectExtensions.ToDouble(reader[ColumnNames.hqu()]));
                    record.SetNumber19(ObjectExtensions.ToDouble(reader[ColumnNames.hzk()]));
                    // SetNumber27, SetNumber17 and SetNumber30 take the same columns as Measure44,
                    // Measure22 and Measure52 in ReadDetailRecordsAsync.
                    record.SetNumber27(ObjectExtensions.ToDouble(reader[ColumnNames.hrg()]));
                    // SetNumber17 is the amount added to the weight map below, without integer
                    // conversion.
                    record.SetNumber17(ObjectExtensions.ToDouble(reader[ColumnNames.hqs()]));
                    record.SetNumber30(ObjectExtensions.ToDouble(reader[ColumnNames.hqt()]));
                    record.SetText46(reader[ColumnNames.hzl()].ToString());
                    record.SetText48(reader[ColumnNames.hzm()].ToString());
                    record.SetText11(reader[ColumnNames.hzn()].ToString());
                    record.SetNumber09(ObjectExtensions.ToDouble(reader[ColumnNames.hzo()]));
                    record.SetNumber14(ObjectExtensions.ToDouble(reader[ColumnNames.hzp()]));
                    record.SetNumber10(ObjectExtensions.ToDouble(reader[ColumnNames.hzq()]));
                    record.SetNumber05(ObjectExtensions.ToDouble(reader[ColumnNames.hzr()]));
                    record.SetNumber07(ObjectExtensions.ToDouble(reader[ColumnNames.hzs()]));
                    record.SetNumber08(ObjectExtensions.ToDouble(reader[ColumnNames.hzt()]));
                    record.SetNumber13(ObjectExtensions.ToDouble(reader[ColumnNames.hzu()]));
                    record.SetNumber06(ObjectExtensions.ToDouble(reader[ColumnNames.hzv()]));
                    record.SetNumber12(ObjectExtensions.ToDouble(reader[ColumnNames.hzw()]));
                    record.SetNumber11(ObjectExtensions.ToDouble(reader[ColumnNames.hzx()]));
                    record.SetNumber02(ObjectExtensions.ToDouble(reader[ColumnNames.hvp()]));
                    record.SetNumber03(ObjectExtensions.ToDouble(reader[ColumnNames.hxs()]));
                    record.SetText34(reader[ColumnNames.hzy()].ToString());
                    record.SetText33(reader[ColumnNames.hzz()].ToString());
                    record.SetText35(reader[ColumnNames.iaa()].ToString());
                    record.SetText41(reader[ColumnNames.hqx()].ToString());
                    // SetText43 feeds the running maximum kept with SetPageSize below.
                    record.SetText43(reader[ColumnNames.hqv()].ToString());
                    record.SetText23(reader[ColumnNames.iab()].ToString());
                    record.SetText30(reader[ColumnNames.hxt()].ToString());
                    record.SetText29(reader[ColumnNames.hxu()].ToString());
                    record.SetText38(reader[ColumnNames.iac()].ToString());
                    record.SetText16(reader[ColumnNames.hrp()].ToString());
                    record.SetText14(reader[ColumnNames.ffe()].ToString());
                    record.SetText10(reader[ColumnNames.iad()].ToString());
                    record.SetText07(reader[ColumnNames.iae()].ToString());
                    record.SetText08(reader[ColumnNames.iaf()].ToString());
                    record.SetText09(reader[ColumnNames.iag()].ToString());
                    record.SetText26(reader[ColumnNames.iah()].ToString());
                    record.SetText25(reader[ColumnNames.iai()].ToString());
                    record.SetText27(reader[ColumnNames.iaj()].ToString());
                    record.SetText19(reader[ColumnNames.iak()].ToString());
                    record.SetNumber01(ObjectExtensions.ToDouble(reader[ColumnNames.ial()]));
                    record.SetText17(reader[ColumnNames.iam()].ToString());
                    record.SetNumber26(ObjectExtensions.ToDouble(reader[ColumnNames.ian()]));
                    record.SetText42(reader[ColumnNames.hqw()].ToString());
                    record.SetText13(reader[ColumnNames.iao()].ToString());
                    record.SetNumber18(ObjectExtensions.ToDouble(reader[ColumnNames.iap()]));
                    record.SetNumber22(ObjectExtensions.ToDouble(reader[ColumnNames.iaq()]));
                    record.SetText02(reader[ColumnNames.iar()].ToString());
                    // SetNumber28 and SetNumber29 share their columns with Measure45 and Measure46
                    // in the detail reader.
                    record.SetNumber28(ObjectExtensions.ToDouble(reader[ColumnNames.hxw()]));
                    record.SetNumber29(ObjectExtensions.ToDouble(reader[ColumnNames.hxx()]));
                    record.SetNumber15(ObjectExtensions.ToDouble(reader[ColumnNames.ias()]));
                    record.SetText15(reader[ColumnNames.iat()].ToString());
                    record.SetNumber16(ObjectExtensions.ToDouble(reader[ColumnNames.iau()]));
                    record.SetText04(reader[ColumnNames.iav()].ToString());
                    record.SetText05(reader[ColumnNames.iaw()].ToString());
                    record.SetText06(reader[ColumnNames.hsj()].ToString());
                    record.SetText44(reader[ColumnNames.iax()].ToString());
                    record.SetText50(reader[ColumnNames.iay()].ToString());
                    record.SetText49(reader[ColumnNames.iaz()].ToString());
                    record.SetText18(reader[ColumnNames.iba()].ToString());
                    record.SetText20(reader[ColumnNames.ibb()].ToString());

                    // Running maximum of record.GetText28() as an integer. Rows giving 3, 7
                    // and 5 leave 7. Because the start is 0, negative values never
                    // lower it.
                    Details.SetRowCount(ObjectExtensions.ToInt(record.GetText28()) > Details.GetRowCount() ? ObjectExtensions.ToInt(record.GetText28()) : Details.GetRowCount());

                    // Running maximum of record.GetText43(), kept the same way as the one
                    // above.
                    Details.SetPageSize(ObjectExtensions.ToInt(record.GetText43()) > Details.GetPageSize() ? ObjectExtensions.ToInt(record.GetText43()) : Details.GetPageSize());

                    // Per-key sum of record.GetNumber24(), keyed by record.GetText36(). A key seen
                    // for the first time starts from the default of GetValueOrDefault.
                    Details.counters[record.GetText36()] = (LookupExtensions.GetValueOrDefault(Details.counters, record.GetText36()) + ObjectExtensions.ToInt(record.GetNumber24()));

                    // Grows by the same converted amount that was just added to the per-key
                    // counter. Over one call, the rise in column count therefore equals the total
                    // rise over all keys: two rows with amounts 2 and 3 under the same key add 5
                    // to both. ToInt runs on each row's amount before summing, so any fraction is
                    // handled row by row, not on the total.
                    Details.SetColumnCount(Details.GetColumnCount() + ObjectExtensions.ToInt(record.GetNumber24()));

                    // Adds record.GetNumber17() under record.GetText03(). The third query later
                    // subtracts from this same map.
                    Details.GetWeights()[record.GetText03()] = LookupExtensions.GetValueOrDefault(Details.GetWeights(), record.GetText03()) + record.GetNumber17();

                    // Appended last, so GetLoadedItems keeps reader order and holds only rows that
                    // passed every step above.
                    Details.GetLoadedItems().Add(record);
                }

                // Always 0. The records and counters are read back from Details.
                return 0;
            }
            /// <summary>
            /// Takes the four position counters from the last row.
            /// </summary>
            internal async Task<int> ReadFooterAsync(FbDataReader reader) {
                while (await reader.ReadAsync())
                {
                    // All four values are overwritten on each row, so only the last row's counters
                    // remain. With no rows, whatever Details held before stays.
                    Details.SetOffset(ObjectExtensions.ToInt(reader[ColumnNames.ibl()]));

                    Details.SetLineNumberValue(ObjectExtensions.ToInt(reader[ColumnNames.ibm()]));

                    Details.SetPriority(ObjectExtensions.ToInt(reader[ColumnNames.ibn()]));

                    Details.SetLength(ObjectExtensions.ToInt(reader[ColumnNames.ibo()]));
                }


                // Always 0. The counters are read from Details afterwards.
                return 0;

            }
            /// <summary>
            /// Subtracts each row's amount from the weight of its key.
            /// </summary>
            internal async Task<int> ReadSummaryAsync(FbDataReader reader) {
                while (await reader.ReadAsync())
                {
                    // The key column is the one ReadBatchAsync uses for its weights, and this
                    // update and that one commute. With a default of 0, adding 10 there and
                    // subtracting 2.5 here leaves 7.5 in either order. A key seen only here ends
                    // below its default by the sum of its amounts.
                    Details.GetWeights()[reader[ColumnNames.ftk()].ToString()] = LookupExtensions.GetValueOrDefault(Details.GetWeights(), reader[ColumnNames.ftk()].ToString()) - ObjectExtensions.ToDouble(reader[ColumnNames.ibp()]);
                }

                // Always 0. The adjusted weights stay in Details.
                return 0;
            }
            /// <summary>
            /// Adds one payment record per row to GetLoadedPayments and raises the title.
            /// </summary>
            internal async Task<int> ReadTrailerAsync(FbDataReader reader) {
                while (await reader.ReadAsync())
                {
                    // Read once and used both for the title comparison and for Text7 below.
                    var externalOrderSeq = reader[ColumnNames.hqz()].ToString();

                    // Both sides are left-padded with zeros to four characters so that short
                    // numeric strings compare by value: "12" against a title of "9" becomes "0012"
                    // against "0009", so the title becomes "12". PadLeft does not shorten longer
                    // strings, so values past four characters compare as text, and
                    // string.CompareTo uses culture-aware ordering.
                    if (externalOrderSeq.PadLeft(4, '0').CompareTo(Details.GetTitle().PadLeft(4, '0')) > 0)
                    {
                        // The title is only ever raised, never lowered, so it ends as the greatest
                        // value seen over every row and every earlier call on the same Details.
                        Details.SetTitle(externalOrderSeq);
                    }

                    // Fetched again on every row, so each record goes to whatever list
                    // GetLoadedPayments returns at that moment.
                    var itysTextCaption = Details.GetLoadedPayments();

                    // Text1 to Text6 take the same columns as the first values of the batch
                    // records: SetText45, SetText39, SetText24, SetText22, SetText28 and
                    // SetText32.
                    var ity = new PaymentRecord();
                    ity.Text1 = reader[ColumnNames.epa()].ToString();
                    ity.Text2 = reader[ColumnNames.eva()].ToString();
                    ity.Text3 = reader[ColumnNames.hra()].ToString();
                    ity.Text4 = reader[ColumnNames.hzd()].ToString();
                    ity.Text5 = reader[ColumnNames.hzf()].ToString();
                    ity.Text6 = reader[ColumnNames.eoz()].ToString();

                    // Reuses the value already read for the title check instead of indexing the
                    // reader again.
                    ity.Text7 = externalOrderSeq;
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
                    // Note7 reads the same column as SetText41 of the batch records.
                    ity.Note7 = reader[ColumnNames.hqx()].ToString();

                    // Added after every field is set, so a failed conversion earlier in the row
                    // keeps the partial record out of the list, though the title may already have
                    // been raised.
                    itysTextCaption.Add(ity);

                }

                // Always 0. The payments and the title are read from Details.
                return 0;

            }
        }
    }
}
