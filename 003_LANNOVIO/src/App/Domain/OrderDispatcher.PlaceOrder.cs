/*
 * Folds one external order request into a ReportData session that can collect several requests.
 * The request is checked for consistency, and the session's header, item list and payment list are
 * extended from it. A header is created on the first request and reused afterwards. The pickup
 * mode must agree with earlier requests, and the table QR summary is filled once. Each order line
 * is looked up in the database and validated, then priced with signed quantity, discount, point,
 * tax and service amounts, and added to the header totals, items and payments. Every failure sets
 * a result code on the session and returns instead of throwing.
 */
using a;
using App.Records;
using Records;
using System;
using LANNOVIO._Clients._ZeroMq;
using System.Threading.Tasks;
using System.Collections.Generic;


namespace App.Domain
{
    public partial class OrderDispatcher
    {
        /// <summary>
        /// Reports its outcome only through session.SetResultCode. On success it never sets a code,
        /// so the session keeps whatever code it held on entry. An early return keeps the header
        /// changes, counters and records already added for earlier lines.
        /// </summary>
        private async Task PlaceOrderAsync(ReqOrderRequest request, ReportData session) {
            try {
                // If the entry under ReceiptPrinterKind.Database is not a FirebirdSchemaInstaller,
                // the cast throws, and the catch at the end turns that into 주문_접수_실패.
                FirebirdSchemaInstaller database = (FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database];
                // Taken once so that the header time, every item's OrderTime and the payment
                // timestamps from this request all carry the same text.
                string nowText = DateTime.Now.ToString(ColumnNames.etg());
                // A guest count that converts to 0 becomes 1. For example, GST_CNT "0" gives 1,
                // and "3" gives 3.
                var guestCount = ObjectExtensions.ToInt(request.DATA.GST_CNT) == 0 ? 1 : ObjectExtensions.ToInt(request.DATA.GST_CNT);
                var kitchenMemo = request.DATA.KITCHEN_MEMO;

                // [1].Order 정보
                if (session.GetHeader() == null) {
                    // Built only for the first request of a session. Shop, POS number, table,
                    // guest counts, order time and POS type come from that request, and later
                    // requests leave them as they are.
                    MeasurementRecord newHeader = new MeasurementRecord();
                    newHeader.Label62(request.SHOP_CD);
                    newHeader.Label59(AppState.SchemaNames.GetPosNo());
                    newHeader.Label34(request.DATA.TABLE_CD);
                    newHeader.quantity52(guestCount);
                    newHeader.quantity12(guestCount);
                    newHeader.Label37(nowText);
                    newHeader.Label29(AppState.SchemaNames.GetPosType());
                    newHeader.Label45(ColumnNames.ewf());
                    newHeader.Label46(ColumnNames.ewf());
                    newHeader.Label14(ColumnNames.ewf());
                    // Setting 185 falls back to ColumnNames.fav() when the settings lookup has no
                    // value for that key.
                    newHeader.Label33(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 185) ?? ColumnNames.fav());
                    session.SetHeader(newHeader);
                }

                // The assignments below run on every request, so the POS number, external codes,
                // order number and kitchen memo on the header always reflect the latest request.
                MeasurementRecord orderHeader = session.GetHeader();
                orderHeader.Label53(request.DATA.POS_NO);
                // Label42 gets fjz when EXTERNAL_CODE matches either fcw or fcx through
                // ContainsAny, and gets fbr otherwise.
                orderHeader.Label42(StringExtensions.ContainsAny(request.EXTERNAL_CODE, new string[] {
                    ColumnNames.fcw(), ColumnNames.fcx()}, ColumnNames.ext()) ? ColumnNames.fjz() : ColumnNames.fbr());
                orderHeader.Label43(request.DATA.EXTERNAL_ORDER_NO);
                orderHeader.Label38(kitchenMemo);
                orderHeader.Label35(request.EXTERNAL_CODE);

                // The pickup mode must stay the same across all requests of a session. An empty
                // code or ewf fails if the header's Label20 already holds fau or fco, and
                // otherwise stores fav. The fdj code fails if Label20 holds fav or fco, and
                // otherwise stores fau. Any other code leaves Label20 unchanged.
                string pickupCode = request.DATA.PICKUP_FG;
                if (pickupCode == "" || pickupCode == ColumnNames.ewf())
                {
                    if (StringExtensions.ContainsAny(orderHeader.Label20(), new string[] {
                        ColumnNames.fau(), ColumnNames.fco()}, ColumnNames.ext()))
                    {
                        // The log message ends with the Label20 value that caused the conflict.
                        Logger.Write($"{ColumnNames.fka()}{orderHeader.Label20()}", Logger.LogLevel.Error, false);
                        session.SetResultCode(EOKDcResultCode.주문_접수_실패);
                        return;
                    }
                    orderHeader.Label20(ColumnNames.fav());
                }
                else if (pickupCode == ColumnNames.fdj())
                {
                    // This mirrors the branch above with the roles of fav and fau swapped, so a
                    // session that began in one mode rejects a request in the other.
                    if (StringExtensions.ContainsAny(orderHeader.Label20(), new string[] {
                        ColumnNames.fav(), ColumnNames.fco()}, ColumnNames.ext()))
                    {
                        Logger.Write($"{ColumnNames.fka()}{orderHeader.Label20()}", Logger.LogLevel.Error, false);
                        session.SetResultCode(EOKDcResultCode.주문_접수_실패);
                        return;
                    }
                    orderHeader.Label20(ColumnNames.fau());
                }

                // Created on first use so that the Line11 check below can read it.
                if (session.GetTableQrSettings() == null)
                { session.SetTableQrSettings(new TableQrSettings()); }

                // Line11 is written last from EXTERNAL_ORDER_NO, which is what marks the summary
                // as filled. If that number is empty, the whole block runs again on the next
                // request and overwrites the fields.
                if (StringExtensions.IsNullOrEmpty(session.GetTableQrSettings().Line11))
                {
                    TableQrSettings summary = session.GetTableQrSettings();
                    summary.Line1 = request.SHOP_CD;
                    summary.Line2 = AppState.SchemaNames.GetPosNo();
                    // Label49 is never assigned in this method. It is only read here, for each
                    // item's SaleDate and payment Text3, and in the check after the loop.
                    summary.Line3 = session.GetHeader().Label49();
                    summary.Line4 = AppState.SchemaNames.GetPosKind();
                    summary.Line12 = ColumnNames.fav();
                    summary.Line5 = request.EXTERNAL_CODE;
                    summary.Line6 = ColumnNames.ewm();
                    summary.Line7 = ColumnNames.ewm();
                    summary.Line8 = request.CONN_KEY;
                    summary.Line9 = request.COMMAND;
                    summary.Line10 = request.DATA.EXTERNAL_ORDER_DATE;
                    summary.Line11 = request.DATA.EXTERNAL_ORDER_NO;
                }

                // Line14 is set to fau only when all four conditions hold: setting 204, or fau
                // when it is missing, equals fau; setting 938, or fav when missing, differs from
                // fav; Line5 equals fcx; and the request has at least one order line.
                if ((LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 204) ?? ColumnNames.fau()) == ColumnNames.fau())
                {
                    if ((LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 938) ?? ColumnNames.fav()) != ColumnNames.fav())
                    {
                        // Line5 is the EXTERNAL_CODE stored when the summary was first filled,
                        // which need not be this request's code.
                        if (session.GetTableQrSettings().Line5.Equals(ColumnNames.fcx()) && request.DATA.ORDER_INFO.Count > 0)
                        { session.GetTableQrSettings().Line14 = ColumnNames.fau(); }
                    }
                }

                // For this external code the send date is replaced before the loop, so every
                // payment record's Text8 carries the order date instead.
                if (request.EXTERNAL_CODE == ColumnNames.fcx())
                { request.DATA.EXTERNAL_SEND_DATE = request.DATA.EXTERNAL_ORDER_DATE; }

                // This depends on the session already holding SUCCESS, because nothing earlier in
                // this method sets it. It runs before Measure12 is read into pointsLeft, so any
                // change it makes to that value is included in the points spread over the lines.
                if (session.GetResultCode() == EOKDcResultCode.SUCCESS && request.DATA.CRM_INFO.Count > 0)
                { ApplyCrmDiscounts(session, request); }

                // One order sequence number is taken per request, and every line of the request
                // shares it. For example, a count of 2 becomes 3, and 3 is formatted with fcn into
                // orderSeqNo. The number is handed back after the loop if the request had no
                // lines.
                int rowCount = session.GetRowCount() + 1;
                session.SetRowCount(rowCount);
                string orderSeqNo = rowCount.ToString(ColumnNames.fcn());
                // mainProductCode, mainDetailNo, optionGroupFlag and pickupFlag keep their values
                // across iterations. That is how option and added-item lines inherit the product
                // code, detail number and pickup flag of the main product before them.
                string mainProductCode = ColumnNames.ems();
                string mainDetailNo = ColumnNames.ems();
                string optionGroupFlag = ColumnNames.ems();
                double pointsLeft = session.GetHeader().Measure12();
                string pickupFlag = ColumnNames.ems();
                // When setting 188, or fav if it is missing, converts to 1, discounted lines must
                // name a known discount reason.
                string discountSetting = LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 188) ?? ColumnNames.fav();
                bool discountEnabled = ObjectExtensions.ToInt(discountSetting) == 1;

                foreach (var currentOrder in request.DATA.ORDER_INFO)
                {
                    string orderType = currentOrder.ORDER_TYPE;
                    // Non-normal order types count as reversals: quantities and amounts are
                    // negated through sign.
                    int sign = orderType == ColumnNames.ewg() ? 1 : -1;
                    // An SDS code is passed to the lookup only for fau lines. For other types
                    // sdsCode stays empty, which is also the key later used to read the line price
                    // and amount.
                    string prodType = currentOrder.PROD_TYPE;
                    string sdsCode = prodType == ColumnNames.fau() ? currentOrder.SDS_CD : ColumnNames.ems();

                    // For fco lines the request's product code is cleared, so the lookup goes by
                    // the SDA class and code alone. All six amount fields are overwritten with
                    // ColumnNames.fav() before they are copied into the payment record.
                    if (prodType == ColumnNames.fco())
                    {
                        currentOrder.PROD_CD = ColumnNames.ems();
                        currentOrder.DCM_AMT = currentOrder.DC_AMT = currentOrder.NOTAX_AMT = currentOrder.POINT_AMT =
                            currentOrder.PROD_AMT = currentOrder.TAX_AMT = ColumnNames.fav();
                    }

                    // [3].상품정보
                    Invoice product = await database.LoadInvoiceAsync(
                        request.SHOP_CD, AppState.SchemaNames.GetPosNo(), currentOrder.PROD_CD, sdsCode, mainProductCode, currentOrder.SDA_CLSCD,
                        currentOrder.SDA_CD);

                    // Which lookup result counts as a missing product depends on the type. Main
                    // and added-item types need only the master code. The option type also needs
                    // its SDS code present in the result lines, because the price and LineAmount
                    // are later read from Lines[sdsCode].
                    if (prodType == ColumnNames.fav() && StringExtensions.IsNullOrEmpty(product.Header().MasterCode) || (prodType == ColumnNames.fau() &&
                        (string.IsNullOrWhiteSpace(sdsCode) || !product.Lines().ContainsKey(sdsCode) ||
                        StringExtensions.IsNullOrEmpty(product.Header().MasterCode))) || (prodType == ColumnNames.fco() &&
                        StringExtensions.IsNullOrEmpty(product.Header().MasterCode)))
                    {
                        // The line-level failures that follow all return at once. Records already
                        // added for earlier lines of the same request stay in the session.
                        session.SetResultCode(EOKDcResultCode.존재하지_않는_상품);
                        return;
                    }

                    // fco lines skip the sold-out check. For other types a SoldOutFlag equal to
                    // ewg rejects the whole request.
                    if (prodType != ColumnNames.fco() && product.Header().SoldOutFlag == ColumnNames.ewg())
                    {
                        session.SetResultCode(EOKDcResultCode.품절_상품);
                        return;
                    }

                    // optionGroupFlag holds the option-group flag of the last main product seen (it
                    // stays empty before any main product). A side or option line is accepted only
                    // when it follows a main product whose flag allows options; a side line that
                    // comes first is rejected.
                    if (prodType != ColumnNames.fav() && optionGroupFlag != ColumnNames.ewg())
                    {
                        session.SetResultCode(EOKDcResultCode.사이드메뉴_구성_오류);
                        return;
                    }

                    // The check applies only when the line names a corner. A named corner must
                    // match the product's own CornerCode.
                    if (!StringExtensions.IsNullOrEmpty(currentOrder.CORNER_CD) && currentOrder.CORNER_CD != product.Header().CornerCode)
                    {
                        // The log names both the requested corner and the product code.
                        Logger.Write($"{ColumnNames.fkb()}{currentOrder.CORNER_CD}{ColumnNames.fbx()}{currentOrder.PROD_CD}", Logger.LogLevel.Error, false);
                        session.SetResultCode(EOKDcResultCode.주문_접수_실패);
                        return;
                    }

                    // [4].정상품/싸비스부재료등록
                    string productCode = ColumnNames.ems();
                    // These stay empty for main products. Only option and added-item lines fill
                    // them, along with the inherited product name.
                    string productName = ColumnNames.ems();
                    string optionCode = ColumnNames.ems();
                    string classCode = ColumnNames.ems();
                    string couponCode = ColumnNames.ems();

                    // For an fau option, the item's ProductCode is the option's SDS code and its
                    // ProductName is the preceding main product's code. The line's pickup flag is
                    // replaced with the one saved from that main product.
                    if (prodType == ColumnNames.fau())
                    {
                        productCode = sdsCode;
                        productName = mainProductCode;
                        optionCode = ColumnNames.fkc();
                        classCode = currentOrder.SDS_CLSCD;
                        currentOrder.PROD_PICKUP_FG = pickupFlag;
                    }
                    else if (prodType == ColumnNames.fco())
                    {
                        // For an fco added item, the catalogue header is modified in memory. The
                        // display name is built from fda, the class code and the SDA code, the
                        // option flag is forced to ewg, and the title is replaced with euf, which
                        // then becomes ItemName and PrintName.
                        productCode = currentOrder.SDA_CD;
                        productName = mainProductCode;
                        optionCode = ColumnNames.fkd();
                        classCode = currentOrder.SDA_CLSCD;
                        product.Header().DisplayName = string.Concat(ColumnNames.fda(), classCode, productCode);
                        product.Header().OptionFlag = ColumnNames.ewg();
                        product.Title(ColumnNames.euf());
                        currentOrder.PROD_PICKUP_FG = pickupFlag;
                    }
                    else
                    {
                        // A main product starts a new group. Its option-group flag decides whether
                        // later side lines are allowed, and its code becomes the ProductName of
                        // those lines.
                        optionGroupFlag = product.Header().OptionGroupFlag;
                        mainProductCode = product.Header().ProductCode;
                        // For a reversal the original detail number is reused. For a normal line
                        // without options it is empty. For a normal line with options, the
                        // session's page size is incremented and formatted with euu. For example,
                        // a page size of 4 becomes 5, giving string.Format(euu, 5).
                        string detailNo;
                        if (orderType != ColumnNames.ewg())
                        { detailNo = currentOrder.SDS_ORG_DTL_NO; }
                        else if (optionGroupFlag != ColumnNames.ewg())
                        { detailNo = ColumnNames.ems(); }
                        else
                        {
                            int pageSize = session.GetPageSize() + 1;
                            session.SetPageSize(pageSize);
                            detailNo = string.Format(ColumnNames.euu(), pageSize);
                        }
                        // The option lines that follow share this detail number through DetailNo,
                        // which ties them to their main product.
                        mainDetailNo = detailNo;
                        couponCode = product.Header().CouponCode;
                        pickupFlag = currentOrder.PROD_PICKUP_FG;
                    }

                    // When the price mode is the default, the price comes from the catalogue line
                    // for sdsCode rather than the amount sent by the caller. For main products
                    // sdsCode is empty, so this relies on the lookup returning a line under
                    // that key.
                    double unitPrice = product.Header().PriceMode == ColumnNames.fav() ? product.Lines()[sdsCode].Price :
                        ObjectExtensions.ToDouble(currentOrder.PROD_AMT);
                    // Reversal lines give a negative quantity. For example, PROD_CNT "2" on a
                    // non-ewg line gives -2.
                    int quantity = sign * ObjectExtensions.ToInt(currentOrder.PROD_CNT);
                    // The counter holds the net quantity of each product code across all requests
                    // of the session. Ordering 2 and later reversing 3 leaves -1, which rejects
                    // the request.
                    session.counters[product.Header().ProductCode] =
                        LookupExtensions.GetValueOrDefault<string, int>(session.counters, product.Header().ProductCode) + quantity;

                    if (session.counters[product.Header().ProductCode] < 0)
                    {
                        Logger.Write(
                            string.Format(ColumnNames.fke(), product.Header().ProductCode, quantity), Logger.LogLevel.Error, false);
                        session.SetResultCode(EOKDcResultCode.주문_접수_실패);
                        return;
                    }

                    // The column count is the net item quantity of the whole session. It is read
                    // below to decide Label48.
                    session.SetColumnCount(session.GetColumnCount() + quantity);

                    // Each amount carries the line's sign. For example, a price of 5000, quantity
                    // 2 and DC_AMT 1000 give a sale of 10000, a discount of 1000 and a net of
                    // 9000. As a reversal, the same line gives -10000, -1000 and -9000.
                    double saleAmount = unitPrice * quantity;
                    double discountTotal = sign * (ObjectExtensions.ToDouble(currentOrder.DC_AMT) + ObjectExtensions.ToDouble(currentOrder.POINT_AMT));
                    double pointUsed = 0;
                    double netAmount = saleAmount - discountTotal;

                    // Points held on the header (Measure12, read into pointsLeft before the loop) are
                    // spread over lines that carry no discount of their own, in line order. Each
                    // line takes as much as its net allows. For example, with 5000 available and
                    // lines netting 3000 and 4000, the first line takes 3000, the second takes
                    // 2000, and nothing is left for later lines.
                    if (discountTotal == 0d && pointsLeft > 0)
                    {
                        // sign is -1 for non-normal order types. Multiplying by it makes a
                        // negative net compare as positive here, and it turns pointUsed back into
                        // the line's sign, so reversed lines draw from the pool consistently.
                        if (sign * netAmount - pointsLeft >= 0d)
                        {
                            // This branch is taken when the net covers the whole pool, including
                            // an exact match. For example, a net of 6000 with 5000 left uses 5000,
                            // leaves a net of 1000 and empties the pool.
                            pointUsed = pointsLeft * sign;
                            netAmount -= pointUsed;
                            pointsLeft = 0d;
                        }
                        else
                        {
                            // The line's whole net is absorbed, with its sign. For example, a
                            // reversal net of -3000 with 5000 left gives pointUsed -3000 and a net
                            // of 0, and the pool drops by 3000 to 2000.
                            pointUsed = netAmount;
                            netAmount = 0;
                            pointsLeft -= (pointUsed * sign);
                        }
                    }

                    // This combined figure drives the reason lookup, the header discount total and
                    // all the discount fields of the item.
                    double discountPlusPoint = discountTotal + pointUsed;

                    // Only normal lines must stay at or above zero. Reversal lines are expected to
                    // be negative.
                    if (netAmount < 0d && orderType == ColumnNames.ewg())
                    {
                        Logger.Write(string.Format(ColumnNames.fkf(), product.Header().ProductCode, saleAmount, discountPlusPoint, netAmount), Logger.LogLevel.Error, false);
                        session.SetResultCode(EOKDcResultCode.주문_접수_실패);
                        return;
                    }

                    string emptyText = ColumnNames.ems();
                    string reasonName = emptyText;
                    string discountReason = emptyText;

                    // A normal line whose reason code has no name fails the request. On a reversal
                    // the missing name is tolerated, and the reason code is then cleared so that a
                    // code without a name is never stored.
                    if (discountEnabled && discountPlusPoint != 0d)
                    {
                        discountReason = currentOrder.DC_REASON_CD;
                        reasonName = await database.GetDiscountReasonNameAsync(request.SHOP_CD, discountReason);

                        if (orderType == ColumnNames.ewg() && StringExtensions.IsNullOrWhiteSpace(reasonName))
                        {
                            Logger.Write($"{ColumnNames.fkg()}{currentOrder.DC_REASON_CD}{ColumnNames.fbx()}",
                                       Logger.LogLevel.Alert, false);
                            session.SetResultCode(EOKDcResultCode.주문_접수_실패);
                            return;
                        }

                        if (!StringExtensions.IsNullOrWhiteSpace(discountReason) && StringExtensions.IsNullOrWhiteSpace(reasonName))
                        { discountReason = ColumnNames.ems(); }
                    }

                    // VAT and service charge are derived from the net after points, and depend on
                    // the product's service group and tax flag.
                    SplitServiceChargeAndTax(netAmount, product.Header().ServiceGroup, product.Header().TaxFlag,
                        out double vat, out double serviceCharge);

                    // Settings 128 and 129 choose whether service charge and VAT are treated as
                    // included in the net. A nonzero setting subtracts the part from originAmount.
                    // A zero setting adds it to grossAmount instead. For example, with a net of
                    // 11000, VAT 1000, no service charge and 129 nonzero, origin is 10000, gross
                    // 11000 and net 10000. With 129 zero, they are 11000, 12000 and 11000.
                    double originAmount = netAmount;

                    if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 128) ?? ColumnNames.fau()) != 0)
                    { originAmount -= serviceCharge; }

                    if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 129) ?? ColumnNames.fav()) != 0)
                    { originAmount -= vat; }

                    double taxableAmount = 0;
                    double taxFreeAmount = 0;

                    // The whole originAmount goes to exactly one of the two buckets, depending on
                    // whether TaxFlag equals ewg.
                    if (product.Header().TaxFlag == ColumnNames.ewg())
                    { taxableAmount = originAmount; }
                    else
                    { taxFreeAmount = originAmount; }

                    double grossAmount = netAmount;

                    if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 128) ?? ColumnNames.fau()) == 0)
                    { grossAmount += serviceCharge; }

                    // When VAT counts as included, it is also taken out of netAmount, so both the
                    // header's Measure22 and the item's NetAmount exclude it.
                    if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 129) ?? ColumnNames.fav()) == 0)
                    { grossAmount += vat; }
                    else
                    { netAmount -= vat; }

                    double negativeGross = -grossAmount;

                    // The header keeps running totals over every line of every request in the
                    // session. The sign of each line is already applied, so reversals reduce them.
                    orderHeader.Measure51(orderHeader.Measure51() + saleAmount);
                    orderHeader.Measure49(orderHeader.Measure49() + discountPlusPoint);
                    orderHeader.Measure13(orderHeader.Measure13() + discountTotal);
                    orderHeader.Measure12(orderHeader.Measure12() + pointUsed);
                    orderHeader.Measure44(orderHeader.Measure44() + vat);
                    orderHeader.Measure22(orderHeader.Measure22() + netAmount);
                    orderHeader.Measure53(orderHeader.Measure53() + taxableAmount);
                    orderHeader.Measure52(orderHeader.Measure52() + serviceCharge);
                    orderHeader.Measure33(orderHeader.Measure33() + taxFreeAmount);
                    orderHeader.Measure32(orderHeader.Measure32() + originAmount);
                    orderHeader.Measure27(orderHeader.Measure27() + grossAmount);
                    orderHeader.Measure41(orderHeader.Measure41() + negativeGross);

                    // Label48 becomes fau only for an ewf line that leaves the session's net
                    // quantity at zero. Any other line resets it to fav.
                    if (orderType == ColumnNames.ewf() && session.GetColumnCount() == 0)
                    { orderHeader.Label48(ColumnNames.fau()); }
                    else
                    { orderHeader.Label48(ColumnNames.fav()); }

                    // The bill number continues after both loaded and newly added items. For
                    // example, 3 loaded items and 2 added ones give 6, formatted with fcn.
                    int billNo = session.GetLoadedItems().Count + session.GetItems().Count + 1;

                    string billNoText = billNo.ToString(ColumnNames.fcn());

                    // TableCode comes from the synchronous GetLastKeyAsync(FLOOR_NO) result when
                    // setting 539 converts to 1 and a floor is given, and is POS_NO otherwise.
                    // PickupFlag is fco when either the request or the line carries fdj. The
                    // discount code, text, name and label fields are filled only when the combined
                    // discount is nonzero. LineAmount, like the default price, is read from
                    // Lines()[sdsCode].
                    session.GetItems().Add(new ValueRecord {
                        ShopCode = request.SHOP_CD,
                        PosNo = AppState.SchemaNames.GetPosNo(),
                        SaleDate = orderHeader.Label49(),
                        BillNo = billNoText,
                        OrderFlag = orderType == ColumnNames.ewg() ? ColumnNames.fav() : ColumnNames.fau(),
                        OrderNo = orderSeqNo,
                        TableCode = ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 539) ?? ColumnNames.fav()) == 1 &&
                                   !StringExtensions.IsNullOrEmpty(request.DATA.FLOOR_NO) ? database.GetLastKeyAsync(request.DATA.FLOOR_NO).Result :
                                   request.DATA.POS_NO,
                        ItemCode = product.Header().ProductCode,
                        ItemType = prodType,
                        CornerCode = product.Header().CornerCode,
                        TaxFlag = product.Header().TaxFlag,
                        PickupFlag = request.DATA.PICKUP_FG == ColumnNames.fdj() ? ColumnNames.fco() :
                                  currentOrder.PROD_PICKUP_FG == ColumnNames.fdj() ? ColumnNames.fco() :
                                  ColumnNames.fav(),
                        ItemName = product.Title(),
                        UnitPrice = unitPrice,
                        PrintName = product.Title(),
                        Quantity = quantity,
                        LineAmount = product.Lines()[sdsCode].Amount,
                        TotalAmount = saleAmount,
                        DiscountTotal = discountPlusPoint,
                        VatAmount = vat,
                        NetAmount = netAmount,
                        ServiceAmount = serviceCharge,
                        DiscountYn = Math.Abs(discountPlusPoint) > 0d ? ColumnNames.fco() : ColumnNames.fav(),
                        DiscountAmount = discountTotal,
                        PointAmount = pointUsed,
                        StatusFlag = ColumnNames.ewf(),
                        ProductCode = productCode,
                        DetailNo = mainDetailNo,
                        PosType = AppState.SchemaNames.GetPosType(),
                        OptionCode = !StringExtensions.IsNullOrEmpty(optionCode) ? optionCode :
                                     Math.Abs(discountPlusPoint) > 0d ? ColumnNames.fkh() : ColumnNames.ems(),
                        OrderTime = nowText,
                        SourceType = AppState.SchemaNames.GetPosType(),
                        SaleFlag = orderType == ColumnNames.ewg() ? ColumnNames.fav() : ColumnNames.fau(),
                        ClassCode = classCode,
                        ActionFlag = ColumnNames.fav(),
                        CouponCode = couponCode,
                        ProductName = productName,
                        CrmPointAmount = pointUsed,
                        DiscountCode = Math.Abs(discountPlusPoint) > 0d ? ColumnNames.fki() : ColumnNames.ems(),
                        DiscountText = Math.Abs(discountPlusPoint) > 0d ? string.Format(ColumnNames.fkj(), Math.Abs(discountPlusPoint)) : ColumnNames.ems(),
                        DiscountName = Math.Abs(discountPlusPoint) > 0d ? ColumnNames.fkk() : ColumnNames.ems(),
                        DiscountLabel = Math.Abs(discountPlusPoint) > 0d ? string.Format(ColumnNames.fkj(), Math.Abs(discountPlusPoint)) : ColumnNames.ems(),
                        DiscountReasonCode = discountReason,
                        DiscountReasonName = reasonName
                    });

                    // Corner totals collect netAmount only for lines that name a corner. The
                    // earlier check guarantees that the name equals the product's CornerCode.
                    if (!StringExtensions.IsNullOrEmpty(currentOrder.CORNER_CD))
                    { session.GetWeights()[product.Header().CornerCode] =
                        LookupExtensions.GetValueOrDefault<string, double>(session.GetWeights(), product.Header().CornerCode) + netAmount; }

                    // Sequence numbers are compared after left-padding to four zeros, so "12"
                    // (0012) ranks above "7" (0007). Values of four or more characters are
                    // compared as they are. The title keeps the highest sequence seen across
                    // requests.
                    if (request.DATA.EXTERNAL_ORDER_SEQ.PadLeft(4, '0').CompareTo(
                        session.GetTitle().PadLeft(4, '0')) > 0)
                    { session.SetTitle(request.DATA.EXTERNAL_ORDER_SEQ); }

                    // A missing approval list is replaced with an empty one, so the count check
                    // below can rely on a list being there.
                    currentOrder.APPR_INFO = currentOrder.APPR_INFO ?? new List<ReqOrderRequest.ReqOrderData.OrderInfo.ApprInfo>();
                    List<ReqOrderRequest.ReqOrderData.OrderInfo.ApprInfo> apprInfos = currentOrder.APPR_INFO;

                    if (apprInfos.Count == 0)
                    {
                        // A line without approvals still gets exactly one payment record, with no
                        // approval date or number. Text12 is fcv for normal lines and fbo for
                        // reversals.
                        session.GetPayments().Add(new PaymentRecord {
                            Text1 = request.SHOP_CD,
                            Text2 = AppState.SchemaNames.GetPosNo(),
                            Text3 = orderHeader.Label49(),
                            Text4 = billNoText,
                            Text5 = orderSeqNo,
                            Text6 = request.DATA.POS_NO,
                            Text7 = request.DATA.EXTERNAL_ORDER_SEQ,
                            Text8 = request.DATA.EXTERNAL_SEND_DATE,
                            Text11 = orderType,
                            Text12 = orderType == ColumnNames.ewg() ? ColumnNames.fcv() : ColumnNames.fbo(),
                            Text13 = orderType == ColumnNames.ewg() ? nowText : ColumnNames.ems(),
                            Text17 = currentOrder.PROD_CD,
                            Amount1 = ObjectExtensions.ToDouble(currentOrder.PROD_AMT),
                            Amount2 = ObjectExtensions.ToDouble(currentOrder.DCM_AMT),
                            Amount3 = ObjectExtensions.ToDouble(currentOrder.DC_AMT),
                            Amount4 = ObjectExtensions.ToDouble(currentOrder.POINT_AMT),
                            Amount5 = ObjectExtensions.ToDouble(currentOrder.TAX_AMT),
                            Amount6 = ObjectExtensions.ToDouble(currentOrder.NOTAX_AMT),
                            Quantity = ObjectExtensions.ToInt(currentOrder.PROD_CNT),
                            Note1 = currentOrder.PROD_TYPE,
                            Note2 = currentOrder.SDS_PTCD,
                            Note3 = currentOrder.SDS_GRPCD,
                            Note4 = currentOrder.SDS_CLSCD,
                            Note5 = currentOrder.SDS_CD,
                            Note6 = currentOrder.SDA_CLSCD,
                            Note7 = currentOrder.SDA_CD
                        });
                    }
                    else
                    {
                        // Each approval produces its own record for the same line. Normal lines
                        // are stamped with the time in Text13 and Text14. Reversals are stamped in
                        // Text15 instead.
                        foreach (var approval in currentOrder.APPR_INFO)
                            session.GetPayments().Add(new PaymentRecord {
                            Text1 = request.SHOP_CD,
                            Text2 = AppState.SchemaNames.GetPosNo(),
                            Text3 = orderHeader.Label49(),
                            Text4 = billNoText,
                            Text5 = orderSeqNo,
                            Text6 = request.DATA.POS_NO,
                            Text7 = request.DATA.EXTERNAL_ORDER_SEQ,
                            Text8 = request.DATA.EXTERNAL_SEND_DATE,
                            Text9 = approval.APPR_DC_DATE,
                            Text10 = approval.APPR_DC_NO,
                            Text11 = orderType,
                            Text12 = orderType == ColumnNames.ewg() ? ColumnNames.fkl() : ColumnNames.fbq(),
                            Text13 = orderType == ColumnNames.ewg() ? nowText : ColumnNames.ems(),
                            Text14 = orderType == ColumnNames.ewg() ? nowText : ColumnNames.ems(),
                            Text15 = orderType == ColumnNames.ewg() ? ColumnNames.ems() : nowText,
                            Text17 = currentOrder.PROD_CD,
                            Amount1 = ObjectExtensions.ToDouble(currentOrder.PROD_AMT),
                            Amount2 = ObjectExtensions.ToDouble(currentOrder.DCM_AMT),
                            Amount3 = ObjectExtensions.ToDouble(currentOrder.DC_AMT),
                            Amount4 = ObjectExtensions.ToDouble(currentOrder.POINT_AMT),
                            Amount5 = ObjectExtensions.ToDouble(currentOrder.TAX_AMT),
                            Amount6 = ObjectExtensions.ToDouble(currentOrder.NOTAX_AMT),
                            Quantity = ObjectExtensions.ToInt(currentOrder.PROD_CNT),
                            Note1 = currentOrder.PROD_TYPE,
                            Note2 = currentOrder.SDS_PTCD,
                            Note3 = currentOrder.SDS_GRPCD,
                            Note4 = currentOrder.SDS_CLSCD,
                            Note5 = currentOrder.SDS_CD,
                            Note6 = currentOrder.SDA_CLSCD,
                            Note7 = currentOrder.SDA_CD
                            });
                    }
                }

                // This runs after the loop, so it only catches a session header with no Label49
                // and no items at all.
                if (StringExtensions.IsNullOrEmpty(session.GetHeader().Label49()) && session.GetItems().Count == 0)
                {
                    session.SetResultCode(EOKDcResultCode.주문_번호_오류);
                    return;
                }

                // Checked on the session-wide sale total and net total, after all lines are added,
                // so reversals may not take either total below zero.
                if (session.GetHeader().Measure51() < 0d || session.GetHeader().Measure22() < 0d)
                {
                    Logger.Write(ColumnNames.fkm(), Logger.LogLevel.Error, false);
                    session.SetResultCode(EOKDcResultCode.주문_접수_실패);
                    return;
                }

                // When the request had no order lines, the order number taken at the start is
                // given back, and the payment information is recorded on its own.
                if (request.DATA.ORDER_INFO.Count == 0)
                {
                    // This undoes the increment made before the loop, so the next request gets the
                    // same sequence number.
                    session.SetRowCount(session.GetRowCount() - 1);

                    // The same highest-sequence rule as inside the loop. Here it is needed because
                    // the loop never ran.
                    if (request.DATA.EXTERNAL_ORDER_SEQ.PadLeft(4, '0').CompareTo(
                        session.GetTitle().PadLeft(4, '0')) > 0)
                    { session.SetTitle(request.DATA.EXTERNAL_ORDER_SEQ); }

                    // Payment records for a request without lines carry no bill or order number,
                    // only the shop, POS, sale date, external sequence and send date plus the
                    // approval date and number.
                    foreach (var card in request.DATA.CARD_INFO)
                    {
                        session.GetPayments().Add(
                        new PaymentRecord {
                            Text1 = request.SHOP_CD,
                            Text2 = AppState.SchemaNames.GetPosNo(),
                            Text3 = orderHeader.Label49(),
                            Text6 = request.DATA.POS_NO,
                            Text7 = request.DATA.EXTERNAL_ORDER_SEQ,
                            Text8 = request.DATA.EXTERNAL_SEND_DATE,
                            Text9 = card.APPR_DC_DATE,
                            Text10 = card.APPR_DC_NO});
                    }

                    // Cash entries produce records of the same shape as card entries.
                    foreach (var cash in request.DATA.CASH_INFO)
                    {
                        session.GetPayments().Add(
                        new PaymentRecord {
                            Text1 = request.SHOP_CD,
                            Text2 = AppState.SchemaNames.GetPosNo(),
                            Text3 = orderHeader.Label49(),
                            Text6 = request.DATA.POS_NO,
                            Text7 = request.DATA.EXTERNAL_ORDER_SEQ,
                            Text8 = request.DATA.EXTERNAL_SEND_DATE,
                            Text9 = cash.APPR_DC_DATE,
                            Text10 = cash.APPR_DC_NO});
                    }

                    // Easy-pay entries are recorded the same way.
                    foreach (var easyPay in request.DATA.EASYPAY_INFO)
                    {
                        session.GetPayments().Add(
                        new PaymentRecord {
                            Text1 = request.SHOP_CD,
                            Text2 = AppState.SchemaNames.GetPosNo(),
                            Text3 = orderHeader.Label49(),
                            Text6 = request.DATA.POS_NO,
                            Text7 = request.DATA.EXTERNAL_ORDER_SEQ,
                            Text8 = request.DATA.EXTERNAL_SEND_DATE,
                            Text9 = easyPay.APPR_DC_DATE,
                            Text10 = easyPay.APPR_DC_NO});
                    }

                    // Online payment entries are recorded the same way.
                    foreach (var onlinePg in request.DATA.ONLINE_PG_INFO)
                    {
                        session.GetPayments().Add(
                        new PaymentRecord {
                            Text1 = request.SHOP_CD,
                            Text2 = AppState.SchemaNames.GetPosNo(),
                            Text3 = orderHeader.Label49(),
                            Text6 = request.DATA.POS_NO,
                            Text7 = request.DATA.EXTERNAL_ORDER_SEQ,
                            Text8 = request.DATA.EXTERNAL_SEND_DATE,
                            Text9 = onlinePg.APPR_DC_DATE,
                            Text10 = onlinePg.APPR_DC_NO});
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception above, including one from the cast or a database call, is logged
                // with ex formatted through fkn and reported as 주문_접수_실패. Whatever was added to
                // the session before the exception stays there.
                Logger.Write(string.Format(ColumnNames.fkn(), ex), Logger.LogLevel.Error, false);
                session.SetResultCode(EOKDcResultCode.주문_접수_실패);
            }
        }
    }
}
