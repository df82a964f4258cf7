/*
 * Splits order amounts into service charge and tax, applies CRM totals to an order header, loads
 * per-terminal settings, maps result codes to messages, and releases the dispatcher's connections.
 * Most behaviour is driven by the integer-keyed settings dictionary from AppState, with fallbacks
 * from App2.ColumnNames when a key is absent. ResolveChargeTaxKind turns three settings plus two
 * flags into a kind from 1 to 12, and SplitServiceChargeAndTax chooses its formulas from that
 * kind. ReleaseResources empties the client maps and stops the QR loops through a cancellation
 * source that is static and so shared by every instance.
 */
using LANNOVIO._Clients._RestSharp.TableQr;
using LANNOVIO._Clients._ZeroMq;
using Records;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace App.Domain
{
    public partial class OrderDispatcher
    {
        /// <summary>
        /// Set by the first ReleaseResources call, so later calls skip all disposal work.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Static, so cancelling it from one instance stops the QR loops for every instance.
        /// </summary>
        private static CancellationTokenSource qrCancellationSource;

        private const string FirstCodeKey = "P05";
        private const string SecondCodeKey = "P24";

        /// <summary>
        /// Opened when the dispatcher is constructed and closed only in ReleaseResources.
        /// </summary>
        private SharedMemoryBuffer sharedMemory = new SharedMemoryBuffer(App2.ColumnNames.ServerAddress());

        private object syncLock = new object();
        /// <summary>
        /// Internal queues that hold incomplete QR orders and payments.
        /// </summary>
        internal Queue<QrOrdersShopPosIncompleteResponse.QrOrderData> pendingQrOrders = new Queue<QrOrdersShopPosIncompleteResponse.QrOrderData>();
        internal Queue<PaymentsPosIncompleteResponse.PaymentData> pendingPayments = new Queue<PaymentsPosIncompleteResponse.PaymentData>();

        /// <summary>
        /// The private constructor means instances can only be created from inside this class.
        /// </summary>
        private OrderDispatcher()
        {
        }

        ~OrderDispatcher()
        {
        }

        /// <summary>
        /// Dispose-pattern worker: managed handlers are disposed only when disposing is true and
        /// only on the first call.
        /// </summary>
        protected virtual void ReleaseResources(bool disposing)
        {
            // Runs on every call, even after disposal, so the config is marked inactive each time.
            AppState.ConfigData.SetActive(false);

            if (!isDisposed)
            {
                if (disposing)
                {
                    // Dispose managed resources
                    foreach (var handler in restClients.Values)
                    {
                        // Null entries in the map are skipped instead of throwing.
                        handler?.Dispose();
                    }
                    // Cleared after disposal so later lookups cannot hand out a disposed client;
                    // the same order is used for the maps below.
                    restClients.Clear();

                    foreach (var handler in broadcastClients.Values)
                    {
                        handler?.Dispose();
                    }
                    broadcastClients.Clear();

                    foreach (var handler in subscribers.Values)
                    {
                        handler?.Dispose();
                    }
                    subscribers.Clear();

                    foreach (var handler in databases.Values)
                    {
                        handler?.Dispose();
                    }
                    databases.Clear();

                    // Targets are only forgotten here, not disposed.
                    copyDataTargets.Clear();

                    if (qrCancellationSource != null)
                    {
                        // Skipped when no QR loop has created the shared source.
                        CancelQrLoops();
                    }

                    if (sharedMemory != null)
                    {
                        sharedMemory.Close();
                    }

                    // Shared with MainForm, so clearing it here also empties the form's view of
                    // connected targets.
                    if (MainForm.connectedTargets.Count > 0)
                    {
                        MainForm.connectedTargets.Clear();
                    }
                }
                // Set even when disposing is false, so a later call with disposing true will not
                // dispose anything.
                isDisposed = true;
            }
        }

        /// <summary>
        /// Works on the absolute value, picks a service-charge formula and then a tax formula from
        /// the resolved kind, rounds the tax, and restores the sign at the end. The service charge
        /// is always rounded up, while the tax follows the rounding setting.
        /// </summary>
        private void SplitServiceChargeAndTax(double amount, string serviceFlag, string taxFlag, out double serviceCharge, out double taxAmount)
        {
            bool isNegative = false;
            if (amount < 0)
            {
                isNegative = true; // 음수 여부 저장
                amount *= -1; // 음수를 양수로 변환
            }

            int chargeTaxKind = ResolveChargeTaxKind(serviceFlag, taxFlag);
            // Setting 127 is the service-charge rate in percent, for example 25 for 25 percent.
            double rate = ObjectExtensions.ToDouble(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 127) ?? App2.ColumnNames.EmptyText());

            switch (chargeTaxKind)
            {
                // Charge is already inside the amount and is extracted: 10000 at rate 25 gives
                // 10000 - 10000/1.25 = 2000, leaving 8000 as the taxable base.
                case 4:
                case 5:
                case 6:
                    serviceCharge = Math.Ceiling(amount - amount / (rate / 100.0 + 1.0));
                    amount -= serviceCharge;
                    break;
                // Charge is added on top, so the base is unchanged: 10000 at rate 25 gives a
                // charge of 2500 and tax is still computed on 10000.
                case 7:
                case 8:
                case 9:
                    serviceCharge = Math.Ceiling(amount * rate / 100.0);
                    break;
                // Charge is a percentage of the gross and is taken out of it: 10000 at rate 25
                // gives 2500, leaving 7500 for tax.
                case 10:
                case 11:
                case 12:
                    serviceCharge = Math.Ceiling(amount * rate / 100.0);
                    amount -= serviceCharge;
                    break;
                default:
                    serviceCharge = 0.0;
                    break;
            }

            switch (chargeTaxKind)
            {
                // Tax is extracted from a tax-included base at a fixed 10 percent: a base of 8000
                // gives about 727.27 before rounding.
                case 2:
                case 5:
                case 8:
                case 11:
                    taxAmount = amount - amount / 1.1;
                    break;
                // Tax is added on top at a fixed 10 percent: a base of 7500 gives 750.
                case 3:
                case 6:
                case 9:
                case 12:
                    taxAmount = amount * 0.1;
                    break;
                default:
                    taxAmount = 0.0;
                    break;
            }

            // Setting 354 chooses the rounding: 1 uses Math.Round, which rounds midpoints to even;
            // 2 rounds up; any other value rounds down. For example, 681.82 becomes 682, 682 or
            // 681 under these modes.
            switch (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 354) ?? App2.ColumnNames.DefaultRoundingMode()))
            {
                case 1:
                    taxAmount = Math.Round(taxAmount);
                    break;
                case 2:
                    taxAmount = Math.Ceiling(taxAmount);
                    break;
                default:
                    taxAmount = Math.Floor(taxAmount);
                    break;
            }

            // Because the sign is restored only after rounding, -10000 gives exactly the negated
            // results of 10000.
            if (isNegative == true)
            {
                serviceCharge = serviceCharge * -1;
                taxAmount = taxAmount * -1;
            }
        }

        /// <summary>
        /// A service-charge kind (4 to 12) is chosen only when setting 126 is 1 and serviceFlag is
        /// the order request code. A taxFlag equal to the base code always wins over the tax-included
        /// flag.
        /// </summary>
        private int ResolveChargeTaxKind(string serviceFlag, string taxFlag)
        {
            // Setting 128 equal to 1 means prices already include tax.
            int taxIncluded = ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 128) ?? App2.ColumnNames.DefaultFlag());
            // Setting 129 chooses the service-charge formula: 1 extracts it, 3 takes it from the
            // gross, and any other value adds it on top.
            int chargeMode = ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 129) ?? App2.ColumnNames.DefaultSetting());

            // The result encodes both choices: the tax variant is 1, 2 or 3, and the charge mode
            // adds 3 (mode 1), 9 (mode 3) or 6 (other), giving the 4-12 cases handled in
            // SplitServiceChargeAndTax.
            if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 126) ?? App2.ColumnNames.DefaultFlag()) == 1 && serviceFlag == App2.ColumnNames.OrderRequestCode())
            {
                if (chargeMode == 1)
                {
                    // Within each group the first value means no tax, the second tax included, and
                    // the third tax added.
                    if (taxFlag == App2.ColumnNames.BaseCode()) return 4;
                    if (taxIncluded == 1) return 5;
                    return 6;
                }

                if (chargeMode == 3)
                {
                    if (taxFlag == App2.ColumnNames.BaseCode()) return 10;
                    if (taxIncluded == 1) return 11;
                    return 12;
                }

                if (taxFlag == App2.ColumnNames.BaseCode()) return 7;
                if (taxIncluded == 1) return 8;
                return 9;
            }

            // Without a service charge only the tax variant remains, for example a taxFlag that is
            // not the base code with setting 128 equal to 1 returns 2.
            if (taxFlag == App2.ColumnNames.BaseCode()) return 1;
            if (taxIncluded == 1) return 2;
            return 3;
        }

        /// <summary>
        /// Compares the code against each known result code in turn; the first match returns its
        /// paired message.
        /// </summary>
        private string TranslateVanCode(string vanCode)
        {
            if (vanCode == App2.ColumnNames.ResultCode1()) return App2.ColumnNames.ResultMessage1();
            if (vanCode == App2.ColumnNames.ResultCode2()) return App2.ColumnNames.ResultMessage2();
            if (vanCode == App2.ColumnNames.ResultCode3()) return App2.ColumnNames.ResultMessage3();
            if (vanCode == App2.ColumnNames.ResultCode4()) return App2.ColumnNames.ResultMessage4();
            if (vanCode == App2.ColumnNames.ResultCode5()) return App2.ColumnNames.ResultMessage5();
            if (vanCode == App2.ColumnNames.ResultCode6()) return App2.ColumnNames.ResultMessage6();
            if (vanCode == App2.ColumnNames.ResultCode7()) return App2.ColumnNames.ResultMessage7();
            if (vanCode == App2.ColumnNames.ResultCode8()) return App2.ColumnNames.ResultMessage8();
            if (vanCode == App2.ColumnNames.ResultCode9()) return App2.ColumnNames.ResultMessage9();
            if (vanCode == App2.ColumnNames.ResultCode10()) return App2.ColumnNames.ResultMessage10();
            if (vanCode == App2.ColumnNames.ResultCode11()) return App2.ColumnNames.ResultMessage11();
            if (vanCode == App2.ColumnNames.ResultCode12()) return App2.ColumnNames.ResultMessage12();
            if (vanCode == App2.ColumnNames.ResultCode13()) return App2.ColumnNames.ResultMessage13();

            // Any code that matches none of the entries gets the default message rather than null.
            return AppState.SchemaNames.DefaultResultMessage();
        }

        /// <summary>
        /// For every external terminal code, four settings are resolved and stored under the key
        /// (terminalId, setting key), replacing any earlier value, and one log line lists them.
        /// </summary>
        private void UpdateTerminalSettings()
        {
            foreach (string terminalId in AppState.ConfigData.GetExternalCodes())
            {
                var logText = new StringBuilder(App2.ColumnNames.TerminalLogPrefix() + terminalId + App2.ColumnNames.TerminalLogSuffix());

                // The lookup order is the terminal's own section, then the shared default section,
                // then a built-in constant.
                string value = Logger.ReadSetting(App2.ColumnNames.TerminalSectionPrefix() + terminalId, App2.ColumnNames.FirstSettingKey());
                if (StringExtensions.IsNullOrEmpty(value))
                {
                    value = Logger.ReadSetting(App2.ColumnNames.DefaultTerminalSection(), App2.ColumnNames.FirstSettingKey());
                    if (StringExtensions.IsNullOrEmpty(value))
                    {
                        value = App2.ColumnNames.BaseCode();
                    }
                }
                // The indexer assignment adds the entry or replaces it, so repeated calls refresh
                // values without throwing on duplicate keys.
                AppState.ConfigData.GetExternalCodeSettings()[Tuple.Create(terminalId, App2.ColumnNames.FirstSettingKey())] = value;
                logText.Append(App2.ColumnNames.FirstSettingLabel() + value);

                value = Logger.ReadSetting(App2.ColumnNames.TerminalSectionPrefix() + terminalId, App2.ColumnNames.SecondSettingKey());
                if (StringExtensions.IsNullOrEmpty(value))
                {
                    value = Logger.ReadSetting(App2.ColumnNames.DefaultTerminalSection(), App2.ColumnNames.SecondSettingKey());
                    if (StringExtensions.IsNullOrEmpty(value))
                    {
                        value = App2.ColumnNames.DefaultSetting();
                    }
                }
                AppState.ConfigData.GetExternalCodeSettings()[Tuple.Create(terminalId, App2.ColumnNames.SecondSettingKey())] = value;
                logText.Append(App2.ColumnNames.SecondSettingLabel() + value);

                value = Logger.ReadSetting(App2.ColumnNames.TerminalSectionPrefix() + terminalId, App2.ColumnNames.ThirdSettingKey());
                if (StringExtensions.IsNullOrEmpty(value))
                {
                    value = Logger.ReadSetting(App2.ColumnNames.DefaultTerminalSection(), App2.ColumnNames.ThirdSettingKey());
                    if (StringExtensions.IsNullOrEmpty(value))
                    {
                        value = App2.ColumnNames.DefaultSetting();
                    }
                }
                AppState.ConfigData.GetExternalCodeSettings()[Tuple.Create(terminalId, App2.ColumnNames.ThirdSettingKey())] = value;
                logText.Append(App2.ColumnNames.ThirdSettingLabel() + value);

                // Unlike the first three, the fourth setting has no shared-section fallback and
                // goes straight to the base code.
                value = Logger.ReadSetting(App2.ColumnNames.TerminalSectionPrefix() + terminalId, App2.ColumnNames.FourthSettingKey());
                if (StringExtensions.IsNullOrEmpty(value))
                {
                    value = App2.ColumnNames.BaseCode();
                }
                AppState.ConfigData.GetExternalCodeSettings()[Tuple.Create(terminalId, App2.ColumnNames.FourthSettingKey())] = value;
                logText.Append(App2.ColumnNames.FourthSettingLabel() + value);

                // The log line is written once per terminal, after all four values are known.
                Logger.Write(logText.ToString(), Logger.LogLevel.Info, false);
            }
        }

        /// <summary>
        /// Adds each CRM entry's amounts to the order header, or marks the order with the 주문_접수_실패
        /// code and stops at the first entry that fails.
        /// </summary>
        private void ApplyCrmDiscounts(ReportData currentOrder, ReqOrderRequest request)
        {
            try
            {
                var now = DateTime.Now.ToString(App2.ColumnNames.DateTimeFormat());

                MeasurementRecord header = currentOrder.GetHeader();

                // An empty CRM_INFO list leaves the order unchanged.
                foreach (var crmInfo in request.DATA.CRM_INFO)
                {
                    // Setting 109 equal to 0 rejects every CRM entry, and the check repeats for
                    // each entry.
                    if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 109) ?? App2.ColumnNames.DefaultSetting()) == 0)
                    {
                        Logger.Write(App2.ColumnNames.CrmDisabledMessage(), Logger.LogLevel.Error, false);
                        currentOrder.SetResultCode(EOKDcResultCode.주문_접수_실패);
                    }
                    else if (crmInfo.CRM_CD == App2.ColumnNames.CrmCode())
                    {
                        // The accepted CRM code also needs setting 791 non-zero and setting 793
                        // non-empty before any amount is applied.
                        if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 791) ?? App2.ColumnNames.DefaultSetting()) == 0
                            || (LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 793) ?? App2.ColumnNames.EmptyText()).Length == 0)
                        {
                            Logger.Write(App2.ColumnNames.CrmSettingMissingMessage(), Logger.LogLevel.Error, false);
                            currentOrder.SetResultCode(EOKDcResultCode.주문_접수_실패);
                        }
                        else
                        {
                            // Setting 342 chooses where TOTAL_AMT goes: Measure12 alone when it is
                            // 0, otherwise Measure7, Measure28 and Measure41 together.
                            if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 342) ?? App2.ColumnNames.DefaultSetting()) == 0)
                            {
                                header.Measure12(header.Measure12() + ObjectExtensions.ToDouble(crmInfo.TOTAL_AMT));
                            }
                            else
                            {
                                header.Measure7(header.Measure7() + ObjectExtensions.ToDouble(crmInfo.TOTAL_AMT));
                                header.Measure28(header.Measure28() + ObjectExtensions.ToDouble(crmInfo.TOTAL_AMT));
                                header.Measure41(header.Measure41() + ObjectExtensions.ToDouble(crmInfo.TOTAL_AMT));
                            }

                            // The measures add up across entries, while Label6 and Label4 are
                            // overwritten, so with two valid entries the labels reflect only the
                            // second.
                            header.Label6(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 794) ?? App2.ColumnNames.EmptyText());
                            header.Measure8(header.Measure8() + ObjectExtensions.ToDouble(crmInfo.SAVED));
                            header.Measure9(header.Measure9() + ObjectExtensions.ToDouble(crmInfo.USED));
                            header.Measure5(header.Measure5() + ObjectExtensions.ToDouble(crmInfo.AVAILABLE));
                            header.Label4(crmInfo.CRM_CD + App2.ColumnNames.CrmInfoSeparator() + crmInfo.TRANSACTION_NO + App2.ColumnNames.CrmInfoSeparator() + crmInfo.CUSTOMER_NO + App2.ColumnNames.CrmInfoSeparator() + crmInfo.SAVED + App2.ColumnNames.CrmInfoSeparator() + crmInfo.USED + App2.ColumnNames.CrmInfoSeparator() + crmInfo.AVAILABLE);
                            // Marks the order complete as soon as one entry has been applied.
                            currentOrder.SetComplete(true);
                        }
                    }
                    else
                    {
                        Logger.Write(App2.ColumnNames.InvalidCrmCodeMessage() + crmInfo.CRM_CD, Logger.LogLevel.Error, false);
                        currentOrder.SetResultCode(EOKDcResultCode.주문_접수_실패);
                    }

                    // The result code is checked after each entry, so amounts from entries already
                    // applied stay in the header when a later entry fails.
                    if (currentOrder.GetResultCode() == EOKDcResultCode.주문_접수_실패)
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the loop, for example from a missing DATA object, is logged and
                // reported as the 주문_접수_실패 result code instead of being thrown.
                Logger.Write(string.Format(App2.ColumnNames.OrderErrorFormat(), ex), Logger.LogLevel.Error, false);
                currentOrder.SetResultCode(EOKDcResultCode.주문_접수_실패);
            }
        }
    }
}
