/*
 * Turns the payment lists of an order request into the order's stored payment records and running
 * totals. AddPaymentRecords walks five lists in a fixed order: cash, card, easy-pay, online PG and
 * mobile coupon. For each entry it takes a line number from a counter kept on the order and writes
 * that number back into the request item. It then builds one or more records into the order's
 * collections and adds the signed amount to one of the header's measures. Most entries also add a
 * UserPreferences transaction record and subtract their amount from the order's per-corner
 * weights. After the loops the measures are summed and compared with Measure27, and the result
 * code is set to failure when the sum is above it or when any step throws.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

using Records;

using App.Records;

using LANNOVIO._Clients._ZeroMq;

using ColumnNames = App2.ColumnNames;
using SchemaNames = App.Domain.AppState.SchemaNames;

#endregion

namespace App.Domain
{
    public partial class OrderDispatcher
    {
        /// <summary>
        /// Reads the header and the weights map from order and changes the request items too, since
        /// each gets its LINE_NO. Nothing is returned: the outcome is the filled collections, the
        /// updated header measures and, on failure, the result code set on order.
        /// </summary>
        private void AddPaymentRecords(ReportData order, ReqOrderRequest request)
        {
            // One try wraps all five loops, so an exception in any entry stops the rest. Records
            // and measure changes made before it stay on the order, and only the result code marks
            // the failure.
            try
            {
                #region Global.Variables

                // Taken once, so every record written by this call shares the same OP_DATE text,
                // formatted with OrderDateFormat.
                string opDate = DateTime.Now.ToString(ColumnNames.OrderDateFormat());

                // Label62, Label59 and Label49 of this header fill the STORE_CD, POS_NO and
                // SALE_DATE style fields of the records below, and every loop adds into its
                // measures.
                MeasurementRecord header = order.GetHeader();

                // Set only after all loops, as the sum of the five per-kind measures.
                double receivedAmount;

                #endregion

                #region Exec.Cash

                // Cash entries take line numbers from the order's Offset counter, which is
                // separate from the counters the card, easy-pay and mobile loops use.
                foreach (ReqOrderRequest.ReqOrderData.CashInfo data in request.DATA.CASH_INFO)
                {
                    // The counter is incremented before use. With Offset at 0 the first cash entry
                    // gets 1 and the second gets 2.
                    int line = order.GetOffset() + 1;
                    // The counter is stored back at once, so the next entry and any later use of
                    // Offset continue the sequence.
                    order.SetOffset(line);
                    // Written into the request item itself. The records below read LINE_NO from
                    // it, so this must run before they are built.
                    data.LINE_NO = line.ToString(ColumnNames.LineNoFormat());

                    // Convert ID_INFOs
                    string type = data.ID_TYPE;
                    string number = data.ID_NO;
                    string kind;
                    // For FlagPrimary the kind depends on the unmasked number length: empty gives
                    // FlagDefault, exactly 13 gives FlagPrimary, 1 to 12 gives IdTypeAlternate,
                    // and more than 13 gives IdKindOther. For example, an 11 character number
                    // yields IdTypeAlternate. IdTypeAlternate maps to IdKindAlternate, and any
                    // other type passes through as its own kind.
                    if (type == ColumnNames.FlagPrimary())
                    {
                        kind = number.Length <= 0 ? ColumnNames.FlagDefault()
                            : number.Length == 13 ? ColumnNames.FlagPrimary()
                            : number.Length < 13 ? ColumnNames.IdTypeAlternate()
                            : ColumnNames.IdKindOther();
                    }
                    else if (type == ColumnNames.IdTypeAlternate())
                    { kind = ColumnNames.IdKindAlternate(); }
                    else
                    { kind = type; }

                    // Masks the number by its length after the kind was chosen from the unmasked
                    // length. Lengths 10, 11 and 13 are rebuilt from Slice pieces around a mask
                    // constant, and any other length, including empty, is kept as received.
                    switch (number.Length)
                    {
                        case 10:
                            // For length 10 the pieces depend on the type: IdTypeAlternate keeps
                            // Slice(0, 2) and Slice(6, 4) around MaskFill, while other types keep
                            // Slice(0, 3) and Slice(6, 4) around MaskFillLong.
                            if (type == ColumnNames.IdTypeAlternate())
                            { number = LookupExtensions.Slice(number, 0, 2) + ColumnNames.MaskFill() + LookupExtensions.Slice(number, 6, 4); }
                            else
                            { number = LookupExtensions.Slice(number, 0, 3) + ColumnNames.MaskFillLong() + LookupExtensions.Slice(number, 6, 4); }
                            break;
                        case 11:
                            // Length 11 keeps Slice(0, 3) and Slice(7, 4) around MaskFill.
                            number = LookupExtensions.Slice(number, 0, 3) + ColumnNames.MaskFill() + LookupExtensions.Slice(number, 7, 4);
                            break;
                        case 13:
                            // Length 13 keeps only Slice(0, 6) and appends MaskTail.
                            number = LookupExtensions.Slice(number, 0, 6) + ColumnNames.MaskTail();
                            break;
                    }

                    // PayTypeSale counts as a sale. Any other pay type flips the sign of the
                    // amount in the measures and in the transaction record.
                    string pay = data.PAY_TYPE;
                    // One sale entry in any of the five lists is enough to mark the order
                    // complete. This method only ever sets the flag to true.
                    if (pay == ColumnNames.PayTypeSale())
                    { order.SetComplete(true); }

                    double amt = ObjectExtensions.ToDouble(data.APPR_REQ_AMT);
                    double svc = ObjectExtensions.ToDouble(data.SVC_TIP_AMT);
                    double vat = ObjectExtensions.ToDouble(data.VAT_AMT);
                    double noVatAmount = ObjectExtensions.ToDouble(data.NO_VAT_AMT);

                    // A label record is made only for entries whose ID type differs from
                    // FlagDefault. It carries the masked number in Text04 and the derived kind in
                    // Text03.
                    if (data.ID_TYPE != ColumnNames.FlagDefault())
                    { order.GetLabels().Add(new LabelRecord
                        {
                            Text26 = header.Label62(),
                            Text23 = header.Label59(),
                            Text21 = SchemaNames.GetTimestamp(),
                            Text27 = TranslateVanCode(data.VAN_CD),
                            Text14 = StringExtensions.IsNullOrEmpty(data.CORNER_CD) ? order.GetWeights().Keys.FirstOrDefault() ?? ColumnNames.DefaultCorner() : data.CORNER_CD,
                            Text11 = ColumnNames.FlagDefault(),
                            Text02 = pay == ColumnNames.PayTypeSale() ? ColumnNames.FlagDefault() : ColumnNames.FlagPrimary(),
                            Alpha = amt,
                            Delta = svc,
                            Epsilon = vat,
                            Text09 = StringExtensions.IsNullOrEmpty(data.APPR_PROC_FG) ? data.ID_TYPE == ColumnNames.FlagDefault() ? ColumnNames.FlagDefault() : ColumnNames.FlagPrimary() : data.APPR_PROC_FG,
                            Text05 = type,
                            Text03 = kind,
                            Text12 = ColumnNames.MediaCodeShared(),
                            Text04 = number,
                            Text01 = data.APPR_DATE,
                            Text10 = data.APPR_TIME,
                            Text08 = data.APPR_NO,
                            Text07 = data.APPR_MSG,
                            Text30 = StringExtensions.IsNullOrEmpty(SchemaNames.GetResultFlag()) ? SchemaNames.GetDefaultResultFlag() : SchemaNames.GetResultFlag(),
                            Text16 = opDate,
                            Text15 = header.Label29(),
                            Text25 = ColumnNames.DefaultStatus(),
                            Gamma = noVatAmount
                        });
                    }

                    // Every cash entry gets a MeasurementRecord2, whether or not it got a label.
                    // When the entry has no corner, CORNER_CD falls back to the first key of the
                    // order's weights map, or to DefaultCorner if the map has no keys. The card,
                    // easy-pay and online PG records repeat this fallback.
                    order.GetMeasurements().Add(new MeasurementRecord2
                    {
                        STORE_CD = header.Label62(),
                        POS_NO = header.Label59(),
                        SALE_DATE = header.Label49(),
                        LINE_NO = data.LINE_NO,
                        LINE_FG = ColumnNames.LineFlag(),
                        IN_DATE = SchemaNames.GetTimestamp(),
                        PAY_TYPE = pay,
                        CORNER_CD = StringExtensions.IsNullOrEmpty(data.CORNER_CD) ? order.GetWeights().Keys.FirstOrDefault() ?? ColumnNames.DefaultCorner() : data.CORNER_CD,
                        PAY_AMT = amt,
                        SVC_TIP_AMT = svc,
                        VAT_AMT = vat,
                        OP_DATE = opDate,
                        OLD_OP_NO = header.Label29(),
                        NO_VAT_AMT = noVatAmount
                    });

                    // Signed running cash total. A sale of 5000 adds 5000 and a reversal of 5000
                    // subtracts it, so the pair nets to 0.
                    header.Measure1(header.Measure1() + (pay == ColumnNames.PayTypeSale() ? 1 : -1) * amt);

                    // Measure2 counts only cash entries with an ID type other than FlagDefault and
                    // a non-empty number. It is not part of receivedAmount below.
                    if ((number.Length > 0) && (type != ColumnNames.FlagDefault()))
                    { header.Measure2(header.Measure2() + (pay == ColumnNames.PayTypeSale() ? 1 : -1) * amt); }

                    // Builds the per-line transaction record that every kind adds. Text10 names
                    // the kind and switches to an external flag when EXTERNAL_CODE contains
                    // ExternalCodeA or ExternalCodeB under ExternalCodeOption.
                    UserPreferences trans = new UserPreferences();
                    trans.SetText14(header.Label62());
                    trans.SetText12(header.Label59());
                    trans.SetText9(header.Label49());
                    trans.SetText11(SchemaNames.GetTimestamp());
                    trans.SetText8(data.LINE_NO);
                    trans.SetText13(ColumnNames.LineFlag());
                    trans.SetText10(StringExtensions.ContainsAny(request.EXTERNAL_CODE, new string[] { ColumnNames.ExternalCodeA(), ColumnNames.ExternalCodeB() }, ColumnNames.ExternalCodeOption()) ? ColumnNames.TranFlagExternal() : ColumnNames.TranFlagCash());
                    trans.SetText2(data.APPR_DC_DATE);
                    trans.SetText3(data.APPR_DC_NO);
                    // Text6 receives ID_NO as sent in the request, not the masked number built
                    // above.
                    trans.SetText6(data.ID_NO);
                    trans.SetText1(data.APPR_DATE);
                    trans.SetText4(data.APPR_NO);
                    // Amount re-parses APPR_REQ_AMT and applies the same sale/reversal sign as the
                    // measures.
                    trans.SetAmount(ObjectExtensions.ToDouble(data.APPR_REQ_AMT) * (pay == ColumnNames.PayTypeSale() ? 1 : -1));
                    // An empty APPR_PROC_FG defaults to FlagPrimary here and in every later
                    // transaction record.
                    trans.SetText5(StringExtensions.IsNullOrEmpty(data.APPR_PROC_FG) ? ColumnNames.FlagPrimary() : data.APPR_PROC_FG);
                    trans.SetText7(request.EXTERNAL_CODE);
                    order.GetPreferences().Add(trans);

                    // When the entry names a corner, its unsigned amount is subtracted from that
                    // corner's weight, whatever the pay type. An entry without a corner leaves the
                    // weights unchanged, even though its records took a fallback corner.
                    if (!StringExtensions.IsNullOrEmpty(data.CORNER_CD))
                    { order.GetWeights()[data.CORNER_CD] = LookupExtensions.GetValueOrDefault(order.GetWeights(), data.CORNER_CD) - amt; }
                }

                #endregion

                #region Exec.Card

                // Card entries take line numbers from the order's LineNumber counter. They
                // otherwise follow the cash pattern, with a Settings record and a GeometryRecord
                // in place of the label and measurement records.
                foreach (ReqOrderRequest.ReqOrderData.CardInfo data in request.DATA.CARD_INFO)
                {
                    // Same pre-increment as the cash loop, on the card counter. The formatted
                    // LINE_NO is then read by the GeometryRecord and the transaction record.
                    int line = order.GetLineNumber() + 1;
                    order.SetLineNumberValue(line);
                    data.LINE_NO = line.ToString(ColumnNames.LineNoFormat());

                    string pay = data.PAY_TYPE;
                    if (pay == ColumnNames.PayTypeSale())
                    { order.SetComplete(true); }

                    double amt = ObjectExtensions.ToDouble(data.APPR_REQ_AMT);
                    double svc = ObjectExtensions.ToDouble(data.SVC_TIP_AMT);
                    double vat = ObjectExtensions.ToDouble(data.VAT_AMT);
                    // The installment count prefers INST_MM_CNT and uses INST_NM_CNT only when
                    // INST_MM_CNT is empty. It is parsed as an int and held as a double, and any
                    // value above 0 sets NON_INST_FG to FlagPrimary.
                    double installments = StringExtensions.IsNullOrEmpty(data.INST_MM_CNT) ? ObjectExtensions.ToInt(data.INST_NM_CNT) : ObjectExtensions.ToInt(data.INST_MM_CNT);

                    // Media code and inquiry flag come from CARD_IN_FG together with the VAN name
                    // from SchemaNames. A flag that matches no branch passes through as the media
                    // code, with FlagDefault as inquiry flag.
                    string mediaCode = data.CARD_IN_FG;
                    string inquiryFlag = ColumnNames.FlagDefault();
                    // payId stays EmptyText unless the CardInFlagC branch fills it from PAY_ETC.
                    string payId = ColumnNames.EmptyText();
                    // For CardInFlagA and CardInFlagB, VanKindA maps to MediaCodeShared with a
                    // per-flag inquiry flag, and VanKindB maps to MediaCodeA or MediaCodeB. Any
                    // other VAN name keeps the raw CARD_IN_FG.
                    if (mediaCode == ColumnNames.CardInFlagA())
                    {
                        if (SchemaNames.GetVanName() == ColumnNames.VanKindA())
                        {
                            mediaCode = ColumnNames.MediaCodeShared();
                            inquiryFlag = ColumnNames.InquiryFlagA();
                        }
                        else if (SchemaNames.GetVanName() == ColumnNames.VanKindB())
                        {
                            mediaCode = ColumnNames.MediaCodeA();
                        }
                    }
                    else if (mediaCode == ColumnNames.CardInFlagB())
                    {
                        if (SchemaNames.GetVanName() == ColumnNames.VanKindA())
                        {
                            mediaCode = ColumnNames.MediaCodeShared();
                            inquiryFlag = ColumnNames.InquiryFlagB();
                        }
                        else if (SchemaNames.GetVanName() == ColumnNames.VanKindB())
                        {
                            mediaCode = ColumnNames.MediaCodeB();
                        }
                    }
                    else if (mediaCode == ColumnNames.DefaultStatus())
                    {
                        // DefaultStatus used as card input flag maps to MediaCodeC and
                        // InquiryFlagC, whatever the VAN.
                        mediaCode = ColumnNames.MediaCodeC();
                        inquiryFlag = ColumnNames.InquiryFlagC();
                    }
                    else if (mediaCode == ColumnNames.CardInFlagC())
                    {
                        // CardInFlagC maps to MediaCodeD and InquiryFlagD. The pay id is the part
                        // of PAY_ETC before the first '/', so "A1/B2" gives "A1", and text without
                        // '/' is used whole.
                        mediaCode = ColumnNames.MediaCodeD();
                        inquiryFlag = ColumnNames.InquiryFlagD();
                        if (!StringExtensions.IsNullOrEmpty(data.PAY_ETC))
                        { payId = data.PAY_ETC.Split('/')[0]; }
                    }

                    string purchaseCompanyCode = data.PUR_CRDCP_CD;

                    double noVatAmount = ObjectExtensions.ToDouble(data.NO_VAT_AMT);

                    // CARD_NO is built by padding CRD_CARD_NO on the right with '*' to eight
                    // characters, taking Slice(0, 8) and appending CardNoMask; "1234" becomes
                    // "1234****" before the mask. CARD_KEY is looked up by purchase company code
                    // in GetCardKeys and falls back to DefaultCardKey when the lookup gives null.
                    order.GetSettings().Add(new Settings
                    {
                        CARD_CORNER_CD = header.Label62(),
                        CARD_TERM_NO = header.Label59(),
                        IN_DATE = SchemaNames.GetTimestamp(),
                        VAN_CD = TranslateVanCode(data.VAN_CD),
                        READ_CORNER_CD = StringExtensions.IsNullOrEmpty(data.CORNER_CD) ? order.GetWeights().Keys.FirstOrDefault() ?? ColumnNames.DefaultCorner() : data.CORNER_CD,
                        READ_COUNT = ColumnNames.FlagDefault(),
                        CARD_FG = pay == ColumnNames.PayTypeSale() ? ColumnNames.FlagDefault() : ColumnNames.FlagPrimary(),
                        AMT_PROC_FG = StringExtensions.IsNullOrEmpty(data.APPR_PROC_FG) ? ColumnNames.FlagPrimary() : data.APPR_PROC_FG,
                        CARD_NO = LookupExtensions.Slice(data.CRD_CARD_NO.PadRight(8, '*'), 0, 8) + ColumnNames.CardNoMask(),
                        READ_AMT = amt,
                        SVC_TIP_AMT = svc,
                        VAT_AMT = vat,
                        NON_INST_FG = installments > 0 ? ColumnNames.FlagPrimary() : ColumnNames.FlagDefault(),
                        INST_MM_CNT = installments,
                        EXC_CARD_CD = ColumnNames.MaskFill(),
                        SLIP_FG = ColumnNames.PayTypeSale(),
                        MEDIA_CD = mediaCode,
                        APPR_SALE_DATE = data.APPR_DATE,
                        APPR_SALE_TIME = data.APPR_TIME,
                        APPR_NO = data.APPR_NO,
                        CARD_KEY = (LookupExtensions.GetValueOrDefault(SchemaNames.GetCardKeys(), purchaseCompanyCode) ?? ColumnNames.DefaultCardKey()),
                        ISSUER_CD = data.ISS_CRDCP_CD,
                        ISSUER_NM = data.ISS_CRDCP_NM,
                        PURCHASE_CD = data.PUR_CRDCP_CD,
                        PURCHASE_NM = data.PUR_CRDCP_NM,
                        ALL_AMT = amt,
                        APPR_MSG = data.APPR_MSG,
                        TRMINAL_NO = data.VAN_TERM_NO,
                        MCHNT_NO = data.CRDCP_TERM_NO,
                        OP_DATE = opDate,
                        OLD_OP_NO = header.Label29(),
                        RESULT_FG = ColumnNames.DefaultStatus(),
                        REMOVED_NO = ColumnNames.RemovedFlag(),
                        NO_VAT_AMT = noVatAmount,
                        INQUIRY_FG = inquiryFlag,
                        PAY_ID = payId
                    });

                    // The GeometryRecord repeats the card line with sale date and line number, and
                    // writes amt to both Scale and OriginX.
                    order.GetGeometries().Add(new GeometryRecord
                    {
                        Label14 = header.Label62(),
                        Label11 = header.Label59(),
                        Label08 = header.Label49(),
                        Label07 = data.LINE_NO,
                        Label13 = ColumnNames.LineFlag(),
                        Label09 = SchemaNames.GetTimestamp(),
                        Label12 = pay,
                        Scale = amt,
                        Weight = svc,
                        Margin = vat,
                        OriginX = amt,
                        Label05 = opDate,
                        Label04 = header.Label29(),
                        Label06 = ColumnNames.FlagDefault(),
                        Opacity = noVatAmount,
                        Label15 = ColumnNames.FlagDefault()
                    });

                    // Signed card total, using the same sign rule as cash.
                    header.Measure3(header.Measure3() + (pay == ColumnNames.PayTypeSale() ? 1 : -1) * amt);

                    UserPreferences trans = new UserPreferences();
                    trans.SetText14(header.Label62());
                    trans.SetText12(header.Label59());
                    trans.SetText9(header.Label49());
                    trans.SetText11(SchemaNames.GetTimestamp());
                    trans.SetText8(data.LINE_NO);
                    trans.SetText13(ColumnNames.LineFlag());
                    // Card lines set Text10 to TranFlagExternalCard for external requests and to
                    // LineFlag otherwise, where cash uses TranFlagCash.
                    trans.SetText10(StringExtensions.ContainsAny(request.EXTERNAL_CODE, new string[] { ColumnNames.ExternalCodeA(), ColumnNames.ExternalCodeB() }, ColumnNames.ExternalCodeOption()) ? ColumnNames.TranFlagExternalCard() : ColumnNames.LineFlag());
                    trans.SetText2(data.APPR_DC_DATE);
                    trans.SetText3(data.APPR_DC_NO);
                    // Text6 receives the full CRD_CARD_NO, not the masked form written into
                    // Settings.
                    trans.SetText6(data.CRD_CARD_NO);
                    trans.SetText1(data.APPR_DATE);
                    trans.SetText4(data.APPR_NO);
                    trans.SetAmount(ObjectExtensions.ToDouble(data.APPR_REQ_AMT) * (pay == ColumnNames.PayTypeSale() ? 1 : -1));
                    trans.SetText5(StringExtensions.IsNullOrEmpty(data.APPR_PROC_FG) ? ColumnNames.FlagPrimary() : data.APPR_PROC_FG);
                    trans.SetText7(request.EXTERNAL_CODE);
                    order.GetPreferences().Add(trans);

                    // Same corner weight reduction as the cash loop, by the unsigned card amount.
                    if (!StringExtensions.IsNullOrEmpty(data.CORNER_CD))
                    { order.GetWeights()[data.CORNER_CD] = LookupExtensions.GetValueOrDefault(order.GetWeights(), data.CORNER_CD) - amt; }
                }

                #endregion

                #region Exec.Easypay

                // Easy-pay entries share the order's Priority counter with the online PG loop that
                // follows, so their numbers run on. Two easy-pay entries starting from 0 take 1
                // and 2, and the first online PG entry takes 3.
                foreach (ReqOrderRequest.ReqOrderData.EasypayInfo data in request.DATA.EASYPAY_INFO)
                {
                    int line = order.GetPriority() + 1;
                    order.SetPriority(line);
                    data.LINE_NO = line.ToString(ColumnNames.LineNoFormat());

                    string pay = data.PAY_TYPE;
                    if (pay == ColumnNames.PayTypeSale())
                    { order.SetComplete(true); }

                    double amt = ObjectExtensions.ToDouble(data.APPR_REQ_AMT);
                    double svc = ObjectExtensions.ToDouble(data.SVC_TIP_AMT);
                    double vat = ObjectExtensions.ToDouble(data.VAT_AMT);
                    // Same installment rule as the card loop: INST_MM_CNT first, INST_NM_CNT only
                    // when it is empty.
                    double installments = StringExtensions.IsNullOrEmpty(data.INST_MM_CNT) ? ObjectExtensions.ToInt(data.INST_NM_CNT) : ObjectExtensions.ToInt(data.INST_MM_CNT);

                    string payCompanyCode = data.PAYCP_CD;

                    double noVatAmount = ObjectExtensions.ToDouble(data.NO_VAT_AMT);

                    string code = ColumnNames.EmptyText();
                    string name = ColumnNames.EmptyText();

                    // The approval number defaults to APPR_NO. For VanKindB it is replaced by the
                    // text of PAY_ETC before the first '/'.
                    string approvalNo = data.APPR_NO;

                    string mediaCode = ColumnNames.MediaCodeA();
                    // The VAN name is read once and compared against two kinds. Any other name
                    // keeps APPR_NO, MediaCodeA and empty code and name.
                    string vanKind = SchemaNames.GetVanName();
                    if (vanKind == ColumnNames.VanKindB())
                    {
                        if (!StringExtensions.IsNullOrEmpty(data.PAY_ETC))
                        { approvalNo = data.PAY_ETC.Split('/')[0]; }
                    }
                    else if (vanKind == ColumnNames.VanKindA())
                    {
                        mediaCode = ColumnNames.MediaCodeShared();
                        // For VanKindA, PAY_ETC is read as '/'-separated parts: the first becomes
                        // code, and the second and third joined by NameSeparator become name, so
                        // "C/N1/N2" gives code C. Text with fewer than three parts throws an index
                        // exception, which the outer catch turns into the failure result.
                        if (!StringExtensions.IsNullOrEmpty(data.PAY_ETC))
                        {
                            code = data.PAY_ETC.Split('/')[0];
                            name = data.PAY_ETC.Split('/')[1] + ColumnNames.NameSeparator() + data.PAY_ETC.Split('/')[2];
                        }
                    }

                    // The JournalRecord holds the easy-pay line. Its card number is Slice(0, 8) of
                    // PAY_CARD_NO plus CardNoMask, without the '*' padding the card loop applies.
                    JournalRecord prepaid = new JournalRecord();
                    prepaid.SetTag26(header.Label62());
                    prepaid.SetTag23(header.Label59());
                    prepaid.SetTag20(SchemaNames.GetTimestamp());
                    prepaid.SetTag14(header.Label49());
                    prepaid.SetTag13(data.LINE_NO);
                    prepaid.SetTag25(ColumnNames.LineFlag());
                    prepaid.SetTag24(pay);
                    prepaid.SetTag29(TranslateVanCode(data.VAN_CD));
                    prepaid.SetTag07(StringExtensions.IsNullOrEmpty(data.CORNER_CD) ? order.GetWeights().Keys.FirstOrDefault() ?? ColumnNames.DefaultCorner() : data.CORNER_CD);
                    prepaid.SetTag04(StringExtensions.IsNullOrEmpty(data.APPR_PROC_FG) ? ColumnNames.FlagPrimary() : data.APPR_PROC_FG);
                    prepaid.SetTag17(LookupExtensions.Slice(data.PAY_CARD_NO, 0, 8) + ColumnNames.CardNoMask());
                    prepaid.SetGauge01(amt);
                    prepaid.SetGauge07(svc);
                    prepaid.SetGauge06(vat);
                    prepaid.SetGauge05(noVatAmount);
                    prepaid.SetTag10(installments > 0 ? ColumnNames.FlagPrimary() : ColumnNames.FlagDefault());
                    prepaid.SetGauge04(installments);
                    prepaid.SetTag18(mediaCode);
                    prepaid.SetTag01(data.APPR_DATE);
                    prepaid.SetTag05(data.APPR_TIME);
                    prepaid.SetTag03(approvalNo);
                    // When the pay company code equals PayCompanyDirect, Tag19 gets
                    // PayCompanyMapped and Tag30 keeps the original code. Otherwise Tag19 keeps
                    // the code and Tag30 is looked up in GetPayCompanyKeys, or is EmptyText when
                    // the lookup gives null.
                    prepaid.SetTag19(payCompanyCode.Equals(ColumnNames.PayCompanyDirect()) ? ColumnNames.PayCompanyMapped() : payCompanyCode);
                    prepaid.SetTag30(payCompanyCode.Equals(ColumnNames.PayCompanyDirect()) ? payCompanyCode : LookupExtensions.GetValueOrDefault(SchemaNames.GetPayCompanyKeys(), payCompanyCode) ?? ColumnNames.EmptyText());
                    prepaid.SetTag11(data.ISS_CRDCP_CD);
                    prepaid.SetTag12(data.ISS_CRDCP_NM);
                    prepaid.SetTag21(data.PUR_CRDCP_CD);
                    prepaid.SetTag22(data.PUR_CRDCP_NM);
                    prepaid.SetTag08(data.CRDCP_TERM_NO);
                    prepaid.SetTag02(data.APPR_MSG);
                    prepaid.SetTag09(opDate);
                    prepaid.SetTag28(code);
                    prepaid.SetTag27(name);
                    order.GetJournals().Add(prepaid);

                    // Easy-pay amounts go into Measure43, which external online PG lines below
                    // also feed.
                    header.Measure43(header.Measure43() + (pay == ColumnNames.PayTypeSale() ? 1 : -1) * amt);

                    UserPreferences trans = new UserPreferences();
                    trans.SetText14(header.Label62());
                    trans.SetText12(header.Label59());
                    trans.SetText9(header.Label49());
                    trans.SetText11(SchemaNames.GetTimestamp());
                    trans.SetText8(data.LINE_NO);
                    trans.SetText13(ColumnNames.LineFlag());
                    // Text10 is TranFlagEasypay unless the request is external.
                    trans.SetText10(StringExtensions.ContainsAny(request.EXTERNAL_CODE, new string[] { ColumnNames.ExternalCodeA(), ColumnNames.ExternalCodeB() }, ColumnNames.ExternalCodeOption()) ? ColumnNames.TranFlagExternal() : ColumnNames.TranFlagEasypay());
                    trans.SetText2(data.APPR_DC_DATE);
                    trans.SetText3(data.APPR_DC_NO);
                    trans.SetText6(data.PAY_CARD_NO);
                    trans.SetText1(data.APPR_DATE);
                    // Text4 keeps the original APPR_NO, even when the journal took its approval
                    // number from PAY_ETC.
                    trans.SetText4(data.APPR_NO);
                    trans.SetAmount(ObjectExtensions.ToDouble(data.APPR_REQ_AMT) * (pay == ColumnNames.PayTypeSale() ? 1 : -1));
                    trans.SetText5(StringExtensions.IsNullOrEmpty(data.APPR_PROC_FG) ? ColumnNames.FlagPrimary() : data.APPR_PROC_FG);
                    trans.SetText7(request.EXTERNAL_CODE);
                    order.GetPreferences().Add(trans);

                    // Same corner weight reduction as the other loops.
                    if (!StringExtensions.IsNullOrEmpty(data.CORNER_CD))
                    { order.GetWeights()[data.CORNER_CD] = LookupExtensions.GetValueOrDefault(order.GetWeights(), data.CORNER_CD) - amt; }
                }

                #endregion

                #region Exec.External

                // Online PG entries continue the Priority counter from the easy-pay loop.
                foreach (ReqOrderRequest.ReqOrderData.OnlinePgInfo data in request.DATA.ONLINE_PG_INFO)
                {
                    int line = order.GetPriority() + 1;
                    order.SetPriority(line);
                    data.LINE_NO = line.ToString(ColumnNames.LineNoFormat());

                    string pay = data.PAY_TYPE;
                    if (pay == ColumnNames.PayTypeSale())
                    { order.SetComplete(true); }

                    double amt = ObjectExtensions.ToDouble(data.APPR_REQ_AMT);

                    // Only external requests, where EXTERNAL_CODE contains ExternalCodeA or
                    // ExternalCodeB, get a journal record and a transaction record, and count in
                    // Measure43. For any other request the entry only adds its signed amount to
                    // Measure34 and writes no records, though it still takes a line number and can
                    // mark the order complete.
                    if (StringExtensions.ContainsAny(request.EXTERNAL_CODE, new string[] { ColumnNames.ExternalCodeA(), ColumnNames.ExternalCodeB() }, ColumnNames.ExternalCodeOption()))
                    {
                        double svc = ObjectExtensions.ToDouble(data.SVC_TIP_AMT);
                        double vat = ObjectExtensions.ToDouble(data.VAT_AMT);
                        // Same installment rule as card and easy-pay.
                        double installments = StringExtensions.IsNullOrEmpty(data.INST_MM_CNT) ? ObjectExtensions.ToInt(data.INST_NM_CNT) : ObjectExtensions.ToInt(data.INST_MM_CNT);

                        double noVatAmount = ObjectExtensions.ToDouble(data.NO_VAT_AMT);

                        JournalRecord prepaid = new JournalRecord();
                        prepaid.SetTag26(header.Label62());
                        prepaid.SetTag23(header.Label59());
                        prepaid.SetTag20(SchemaNames.GetTimestamp());
                        prepaid.SetTag14(header.Label49());
                        prepaid.SetTag13(data.LINE_NO);
                        prepaid.SetTag25(ColumnNames.LineFlag());
                        prepaid.SetTag24(pay);
                        prepaid.SetTag29(TranslateVanCode(data.VAN_CD));
                        prepaid.SetTag07(StringExtensions.IsNullOrEmpty(data.CORNER_CD) ? order.GetWeights().Keys.FirstOrDefault() ?? ColumnNames.DefaultCorner() : data.CORNER_CD);
                        prepaid.SetTag04(StringExtensions.IsNullOrEmpty(data.APPR_PROC_FG) ? ColumnNames.FlagPrimary() : data.APPR_PROC_FG);
                        prepaid.SetTag17(LookupExtensions.Slice(data.PAY_CARD_NO, 0, 8) + ColumnNames.CardNoMask());
                        prepaid.SetGauge01(amt);
                        prepaid.SetGauge07(svc);
                        prepaid.SetGauge06(vat);
                        prepaid.SetGauge05(noVatAmount);
                        prepaid.SetTag10(installments > 0 ? ColumnNames.FlagPrimary() : ColumnNames.FlagDefault());
                        prepaid.SetGauge04(installments);
                        // The media code is fixed to MediaCodeD, and the pay company to
                        // OnlinePgCompany, whose key comes from GetPayCompanyKeys or is EmptyText.
                        prepaid.SetTag18(ColumnNames.MediaCodeD());
                        prepaid.SetTag01(data.APPR_DATE);
                        prepaid.SetTag05(data.APPR_TIME);
                        prepaid.SetTag03(data.APPR_NO);
                        prepaid.SetTag19(ColumnNames.OnlinePgCompany());
                        prepaid.SetTag30(LookupExtensions.GetValueOrDefault(SchemaNames.GetPayCompanyKeys(), ColumnNames.OnlinePgCompany()) ?? ColumnNames.EmptyText());
                        prepaid.SetTag11(data.ISS_CRDCP_CD);
                        prepaid.SetTag12(data.ISS_CRDCP_NM);
                        prepaid.SetTag21(data.PUR_CRDCP_CD);
                        prepaid.SetTag22(data.PUR_CRDCP_NM);
                        prepaid.SetTag08(data.CRDCP_TERM_NO);
                        prepaid.SetTag02(data.APPR_MSG);
                        prepaid.SetTag09(opDate);
                        order.GetJournals().Add(prepaid);

                        // External online PG amounts join the easy-pay total in Measure43 rather
                        // than a measure of their own.
                        header.Measure43(header.Measure43() + (pay == ColumnNames.PayTypeSale() ? 1 : -1) * amt);

                        UserPreferences trans = new UserPreferences();
                        trans.SetText14(header.Label62());
                        trans.SetText12(header.Label59());
                        trans.SetText9(header.Label49());
                        trans.SetText11(SchemaNames.GetTimestamp());
                        trans.SetText8(data.LINE_NO);
                        trans.SetText13(ColumnNames.LineFlag());
                        trans.SetText10(StringExtensions.ContainsAny(request.EXTERNAL_CODE, new string[] { ColumnNames.ExternalCodeA(), ColumnNames.ExternalCodeB() }, ColumnNames.ExternalCodeOption()) ? ColumnNames.TranFlagExternal() : ColumnNames.TranFlagOnline());
                        trans.SetText2(data.APPR_DC_DATE);
                        trans.SetText3(data.APPR_DC_NO);
                        trans.SetText6(data.PAY_CARD_NO);
                        trans.SetText1(data.APPR_DATE);
                        trans.SetText4(data.APPR_NO);
                        trans.SetAmount(ObjectExtensions.ToDouble(data.APPR_REQ_AMT) * (pay == ColumnNames.PayTypeSale() ? 1 : -1));
                        trans.SetText5(StringExtensions.IsNullOrEmpty(data.APPR_PROC_FG) ? ColumnNames.FlagPrimary() : data.APPR_PROC_FG);
                        trans.SetText7(request.EXTERNAL_CODE);
                        order.GetPreferences().Add(trans);
                    }
                    else
                    { header.Measure34(header.Measure34() + (pay == ColumnNames.PayTypeSale() ? 1 : -1) * amt); }

                    // The corner weight is reduced for every online PG entry that names a corner,
                    // in both the external and the non-external case.
                    if (!StringExtensions.IsNullOrEmpty(data.CORNER_CD))
                    { order.GetWeights()[data.CORNER_CD] = LookupExtensions.GetValueOrDefault(order.GetWeights(), data.CORNER_CD) - amt; }
                }

                #endregion

                #region Exec.Mobile

                // Mobile coupon entries take line numbers from the order's Length counter and
                // write a ReadingRecord and a SnapshotRecord.
                foreach (ReqOrderRequest.ReqOrderData.MobileCouponInfo data in request.DATA.MOBILE_COUPON_INFO)
                {
                    int line = order.GetLength() + 1;
                    order.SetLength(line);
                    data.LINE_NO = line.ToString(ColumnNames.LineNoFormat());

                    string pay = data.PAY_TYPE;
                    if (pay == ColumnNames.PayTypeSale())
                    { order.SetComplete(true); }

                    double amt = ObjectExtensions.ToDouble(data.APPR_REQ_AMT);
                    double noVatAmount = ObjectExtensions.ToDouble(data.NO_VAT_AMT);

                    // MCP_CD values CouponCompanyA and CouponCompanyB map to their coupon codes.
                    // Any other company leaves the code empty.
                    string couponCode = ColumnNames.EmptyText();
                    if (data.MCP_CD == ColumnNames.CouponCompanyA())
                    { couponCode = ColumnNames.CouponCodeA(); }
                    else if (data.MCP_CD == ColumnNames.CouponCompanyB())
                    { couponCode = ColumnNames.CouponCodeB(); }

                    // MCP_TYPE reuses the card input flags: CardInFlagB gives FlagDefault,
                    // CardInFlagA gives FlagPrimary, and anything else gives an empty media code.
                    string mediaCode = ColumnNames.EmptyText();
                    if (data.MCP_TYPE == ColumnNames.CardInFlagB())
                    { mediaCode = ColumnNames.FlagDefault(); }
                    else if (data.MCP_TYPE == ColumnNames.CardInFlagA())
                    { mediaCode = ColumnNames.FlagPrimary(); }

                    // Here CORNER_CD falls back straight to DefaultCorner and never to a key of
                    // the weights map. MCHNT_NO is IdTypeAlternate for sales and CouponCodeA for
                    // reversals, and the barcode is stored as CARD_NO.
                    order.GetReadings().Add(new ReadingRecord
                    {
                        STORE_CD = header.Label62(),
                        POS_NO = header.Label59(),
                        IN_DATE = SchemaNames.GetTimestamp(),
                        CORNER_CD = !StringExtensions.IsNullOrEmpty(data.CORNER_CD) ? data.CORNER_CD : ColumnNames.DefaultCorner(),
                        CARD_FG = pay == ColumnNames.PayTypeSale() ? ColumnNames.FlagDefault() : ColumnNames.FlagPrimary(),
                        AMT_PROC_FG = ColumnNames.FlagPrimary(),
                        CC_CD = couponCode,
                        MCHNT_NO = pay == ColumnNames.PayTypeSale() ? ColumnNames.IdTypeAlternate() : ColumnNames.CouponCodeA(),
                        CARD_NO = data.BARCODE,
                        CMPN_FG = ColumnNames.FlagPrimary(),
                        TERMINAL_NO = data.MCP_TERM_NO,
                        MCHNT_CD = data.MCP_JOIN_NO,
                        READ_AMT = amt,
                        ALL_AMT = amt,
                        APPR_SALE_DATE = data.APPR_DATE,
                        APPR_SALE_TIME = data.APPR_TIME,
                        APPR_NO = data.APPR_NO,
                        APPR_MSG = data.APPR_MSG,
                        TRAN_AMT = amt,
                        MEDIA_CD = mediaCode,
                        OP_DATE = opDate,
                        OLD_OP_NO = header.Label29(),
                        STOP_FG = ColumnNames.DefaultStatus(),
                        NO_VAT_AMT = noVatAmount
                    });

                    // The snapshot repeats the line with the coupon code and writes amt to two
                    // measures.
                    SnapshotRecord mobile = new SnapshotRecord();
                    mobile.SetLabel14(header.Label62());
                    mobile.SetLabel11(header.Label59());
                    mobile.SetLabel09(header.Label49());
                    mobile.SetLabel05(data.LINE_NO);
                    mobile.SetLabel13(ColumnNames.LineFlag());
                    mobile.SetLabel10(SchemaNames.GetTimestamp());
                    mobile.SetLabel12(pay);
                    mobile.SetLabel06(couponCode);
                    mobile.SetMeasure03(amt);
                    mobile.SetMeasure01(amt);
                    mobile.SetLabel04(opDate);
                    mobile.SetLabel03(header.Label29());
                    order.GetSnapshots().Add(mobile);

                    // Signed mobile coupon total, using the same sign rule as the other kinds.
                    header.Measure30(header.Measure30() + (pay == ColumnNames.PayTypeSale() ? 1 : -1) * amt);

                    UserPreferences trans = new UserPreferences();
                    trans.SetText14(header.Label62());
                    trans.SetText12(header.Label59());
                    trans.SetText9(header.Label49());
                    trans.SetText11(SchemaNames.GetTimestamp());
                    trans.SetText8(data.LINE_NO);
                    trans.SetText13(ColumnNames.LineFlag());
                    trans.SetText10(StringExtensions.ContainsAny(request.EXTERNAL_CODE, new string[] { ColumnNames.ExternalCodeA(), ColumnNames.ExternalCodeB() }, ColumnNames.ExternalCodeOption()) ? ColumnNames.TranFlagExternalCard() : ColumnNames.LineFlag());
                    trans.SetText2(data.APPR_DC_DATE);
                    trans.SetText3(data.APPR_DC_NO);
                    // Text6 carries the coupon barcode as the payment identifier.
                    trans.SetText6(data.BARCODE);
                    trans.SetText1(data.APPR_DATE);
                    trans.SetText4(data.APPR_NO);
                    trans.SetAmount(ObjectExtensions.ToDouble(data.APPR_REQ_AMT) * (pay == ColumnNames.PayTypeSale() ? 1 : -1));
                    trans.SetText5(StringExtensions.IsNullOrEmpty(data.APPR_PROC_FG) ? ColumnNames.FlagPrimary() : data.APPR_PROC_FG);
                    trans.SetText7(request.EXTERNAL_CODE);
                    order.GetPreferences().Add(trans);

                    if (!StringExtensions.IsNullOrEmpty(data.CORNER_CD))
                    { order.GetWeights()[data.CORNER_CD] = LookupExtensions.GetValueOrDefault(order.GetWeights(), data.CORNER_CD) - amt; }
                }

                #endregion

                // Calculate.Amount
                receivedAmount = header.Measure1() + header.Measure3() + header.Measure43() + header.Measure34() + header.Measure30();
                // receivedAmount sums the signed cash, card, easy-pay plus external PG,
                // non-external PG and mobile measures, leaving Measure2 out. The measures are
                // added to, not reset, so values on the header before this call are part of the
                // sum.
                header.Measure28(receivedAmount);
                // Measure41 is the sum minus Measure27. With Measure27 at 20000 and 15000 cash
                // plus 8000 card received, Measure41 is 3000.
                header.Measure41(receivedAmount - header.Measure27());

                // A positive Measure41, meaning the received sum is above Measure27, is logged
                // with the amount and sets the failure result code. A zero or negative difference
                // leaves the result code as it was.
                if (header.Measure41() > 0)
                {
                    Logger.Write(string.Format(ColumnNames.UnpaidAmountMessage(), header.Measure41()), Logger.LogLevel.Error, false);
                    order.SetResultCode(EOKDcResultCode.주문_접수_실패);
                }
            }
            catch (Exception e)
            {
                // Any exception from the loops or the totals is logged with its full text and ends
                // in the same failure code. It is not rethrown, so callers must read the result
                // code to learn the outcome.
                Logger.Write(string.Format(ColumnNames.OrderErrorMessage(), e), Logger.LogLevel.Error, false);
                order.SetResultCode(EOKDcResultCode.주문_접수_실패);
            }
        }
    }
}
