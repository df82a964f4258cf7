/*
 * Reads store, order and table data for one shop from a Firebird database. Each public method
 * opens its own FbConnection and builds SQL text line by line in a StringBuilder. Shop code, sale
 * date, table code, order number and approval values are inserted through EscapeSqlLiteral. The
 * text goes to ExecuteWithRetryAsync together with a reader method from a holder object, and the
 * method returns what that holder collected. LoadStoreInfoAsync and LoadTableStateAsync log
 * failures and still return their object, while LoadOrderListAsync and HasRowsAsync log and
 * rethrow. LoadOrderListAsync runs one header query and then one detail query per order, all on
 * the same connection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using App.Domain;
using FirebirdSql.Data.FirebirdClient;
using a;
using LANNOVIO._Clients._ZeroMq;

namespace App.Records
{
    internal partial class FirebirdSchemaInstaller : FirebirdDataAccess
    {
        /// <summary>
        /// Builds the store info in two stages. First it copies values from AppState.SchemaNames
        /// and Logger.ReadSetting, which needs no database. Then it runs up to two queries whose
        /// readers add to the same holder. Because the first stage sits outside the try, those
        /// fields are set even when the database part fails.
        /// </summary>
        public async Task<StoreInfoResponse.StoreInfoData> LoadStoreInfoAsync()
        {
            // The readers passed to ExecuteWithRetryAsync below are methods of this holder.
            // holder.StoreInfo is what gets returned, so the object created here is the one the
            // caller receives.
            var holder = new StoreInfoHolder();
            holder.StoreInfo = new StoreInfoResponse.StoreInfoData
            {
                SHOP_CD = AppState.SchemaNames.GetShopCode(),
                HD_SHOP_CD = AppState.SchemaNames.GetHqShopCode(),
                BIZ_NO = AppState.SchemaNames.GetBizNo(),
                SHOP_NM = AppState.SchemaNames.GetShopName(),
                SALE_DATE = AppState.SchemaNames.GetSaleDate(),
                CLS_LEVEL = AppState.SchemaNames.GetClsLevel(),
                TEL_NO = AppState.SchemaNames.GetTelNo(),
                FAX_NO = AppState.SchemaNames.GetFaxNo(),
                OWNER_NM = AppState.SchemaNames.GetOwnerName(),
                ADDRESS = AppState.SchemaNames.GetAddress() + ColumnNames.gwa() + AppState.SchemaNames.GetAddressDetail(),
                LATEST_UPDATE_DATE = Logger.ReadSetting(ColumnNames.eow(), ColumnNames.gwb()),
                MIVEVO_VER = Logger.ReadSetting(ColumnNames.eow(), ColumnNames.gwc()),
                MIVEVO_VER_SEQ = Logger.ReadSetting(ColumnNames.eow(), ColumnNames.gwd()),
                LANNOVIO_VER = Logger.ReadSetting(ColumnNames.eow(), ColumnNames.gwe()),
                CORRECTION_AMOUNT_TYPE = (LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 108) ?? ColumnNames.fco()),
                SHOP_CORNER_TYPE = (LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 114) ?? ColumnNames.fat()),
                SERVICE_TIP_FLAG = (LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 126) ?? ColumnNames.fav()),
                SERVICE_TIP_RATE = (LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 127) ?? ColumnNames.fav()),
                TAX_INCLUDED_FLAG = (LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 128) ?? ColumnNames.fau()),
                TIP_INCLUDED_FLAG = (LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 129) ?? ColumnNames.fav()),
                CORRECTION_TAX_TYPE = (LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 354) ?? ColumnNames.fat()),
                KITCHEN_FLOOR_FLAG = (LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 539) ?? ColumnNames.fav()),
                DOUBLE_PORTION_FLAG = (LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 663) ?? ColumnNames.fav()),
                REGI_FG = AppState.SchemaNames.GetVanName()
            };
            // MASTER_LAST_DATE is taken from ReadLatestVersionAsync rather than from the schema
            // values above.
            holder.StoreInfo.MASTER_LAST_DATE = await ReadLatestVersionAsync();
            // This uses the same lookup pattern as the initializer: settings key 188, falling back
            // to ColumnNames.fav() when GetValueOrDefault yields null.
            holder.StoreInfo.DC_REASON_FLAG = (LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 188) ?? ColumnNames.fav());
            try
            {
                // The using block disposes the connection before the catch runs, so a failed query
                // never leaves it open.
                using (var connection = new FbConnection(connectionString))
                {
                    await connection.OpenAsync();
                    StringBuilder stringBuilder = null;
                    // The corner query runs only when SHOP_CORNER_TYPE compares equal (ordinal,
                    // case-sensitive) to ColumnNames.fco(). When settings key 114 is missing, the
                    // field holds ColumnNames.fat() instead, and the branch then runs only if that
                    // value matches.
                    if (holder.StoreInfo.SHOP_CORNER_TYPE == ColumnNames.fco())
                    {
                        // The shop code is escaped before it is concatenated between
                        // ColumnNames.fpu() and ColumnNames.fhf(). The same builder variable is
                        // reassigned for the next query.
                        stringBuilder = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.gwf()).AppendLine(ColumnNames.gwg()).AppendLine(ColumnNames.gwh()).AppendLine(ColumnNames.gwi()).AppendLine(ColumnNames.fpt()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.fpu() + EscapeSqlLiteral(AppState.SchemaNames.GetShopCode()) + ColumnNames.fhf()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.gwj());
                        // This reuses the already opened connection; ReadShopCornersAsync on the
                        // holder receives the result.
                        await ExecuteWithRetryAsync(stringBuilder.ToString(), connection, null, null, holder.ReadShopCornersAsync, 0);
                    }
                    // The POS info query runs whether or not the corner query ran. It is filtered
                    // by the same escaped shop code.
                    stringBuilder = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.fwy()).AppendLine(ColumnNames.gwk()).AppendLine(ColumnNames.gwl()).AppendLine(ColumnNames.fpx()).AppendLine(ColumnNames.gwm()).AppendLine(ColumnNames.fpy() + EscapeSqlLiteral(AppState.SchemaNames.GetShopCode()) + ColumnNames.fhf()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.gwn());
                    await ExecuteWithRetryAsync(stringBuilder.ToString(), connection, null, null, holder.ReadPosInfoAsync, 0);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. The caller then gets the AppState-based
                // fields plus whatever the readers filled before the failure.
                Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
            }
            return holder.StoreInfo;
        }

        /// <summary>
        /// Latest master-data update time for the store info. The query that reads it (one UPD_DT
        /// column, as ReasonNameReader reads) is not in the code, so this returns an empty text.
        /// </summary>
        private Task<string> ReadLatestVersionAsync()
        {
            return Task.FromResult(ColumnNames.ems());
        }

        /// <summary>
        /// Loads the orders for shopCode on the current sale date, then loads each order's details.
        /// dateMode is stored on the holder, and the detail query reads it through the loader's
        /// Parent link. A value of 1 selects different SQL lines than any other value.
        /// </summary>
        public async Task<List<OrderInfoData>> LoadOrderListAsync(int dateMode, string shopCode, string tableCode)
        {
            var holder = new OrderListResultReader();
            holder.DateMode = dateMode;
            holder.Orders = new List<OrderInfoData>();
            try
            {
                using (var connection = new FbConnection(connectionString))
                {
                    await connection.OpenAsync();
                    // The sale date comes from AppState and is inserted twice, the shop code
                    // twice. If tableCode is non-empty and not equal to ColumnNames.esi()
                    // (ignoring case), a table condition with the escaped code is added; otherwise
                    // ColumnNames.gxa() takes its place.
                    StringBuilder stringBuilder = new StringBuilder().AppendLine(ColumnNames.gkr()).AppendLine(ColumnNames.gwo()).AppendLine(ColumnNames.gkt()).AppendLine(ColumnNames.gku()).AppendLine(ColumnNames.gkv()).AppendLine(ColumnNames.gkw()).AppendLine(ColumnNames.gkx()).AppendLine(ColumnNames.gky()).AppendLine(ColumnNames.gkz()).AppendLine(ColumnNames.fqp()).AppendLine(ColumnNames.gbh()).AppendLine(ColumnNames.fwe()).AppendLine(ColumnNames.frb()).AppendLine(ColumnNames.gwp()).AppendLine(ColumnNames.gwq() + EscapeSqlLiteral(AppState.SchemaNames.GetSaleDate()) + ColumnNames.fhf()).AppendLine(ColumnNames.gwr()).AppendLine(ColumnNames.gws()).AppendLine(ColumnNames.gbh()).AppendLine(ColumnNames.fwq()).AppendLine(ColumnNames.frb()).AppendLine(ColumnNames.gwt()).AppendLine(ColumnNames.gwu()).AppendLine(ColumnNames.gwv()).AppendLine(ColumnNames.gbh()).AppendLine(ColumnNames.gld()).AppendLine(ColumnNames.gle()).AppendLine(ColumnNames.glf()).AppendLine(ColumnNames.glg()).AppendLine(ColumnNames.glh()).AppendLine(ColumnNames.gli()).AppendLine(ColumnNames.glj()).AppendLine(ColumnNames.glk()).AppendLine(ColumnNames.gll()).AppendLine(ColumnNames.glm()).AppendLine(ColumnNames.gln()).AppendLine(ColumnNames.glo()).AppendLine(ColumnNames.glp()).AppendLine(ColumnNames.glq()).AppendLine(ColumnNames.glr()).AppendLine(ColumnNames.gls() + EscapeSqlLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.glt() + EscapeSqlLiteral(AppState.SchemaNames.GetSaleDate()) + ColumnNames.fhf()).AppendLine(ColumnNames.glv()).AppendLine(ColumnNames.glw()).AppendLine(ColumnNames.glx()).AppendLine(ColumnNames.gly()).AppendLine(ColumnNames.glz()).AppendLine(ColumnNames.gma()).AppendLine(ColumnNames.gmb()).AppendLine(ColumnNames.gmc()).AppendLine(ColumnNames.gmd()).AppendLine(ColumnNames.gme()).AppendLine(ColumnNames.gmf()).AppendLine(ColumnNames.gmg()).AppendLine(ColumnNames.frb()).AppendLine(ColumnNames.gww()).AppendLine(ColumnNames.gwx()).AppendLine(ColumnNames.gwy()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.gwz() + EscapeSqlLiteral(shopCode) + ColumnNames.fhf()).AppendLine(!StringExtensions.IsNullOrEmpty(tableCode) && !string.Equals(tableCode, ColumnNames.esi(), StringComparison.OrdinalIgnoreCase) ? (ColumnNames.fxe() + EscapeSqlLiteral(tableCode) + ColumnNames.fhf()) : ColumnNames.gxa()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.geg());
                    // ReadOrdersAsync fills holder.Orders, which the loop below walks.
                    await ExecuteWithRetryAsync(stringBuilder.ToString(), connection, null, null, holder.ReadOrdersAsync, 0);
                    if (holder.Orders.Count > 0)
                    {
                        foreach (var data in holder.Orders)
                        {
                            // Each order gets its own loader. Result points at the order from the
                            // list, and Parent gives the detail query access to DateMode. With
                            // three orders, this method runs four queries in sequence on one
                            // connection.
                            var itemHolder = new OrderInfoLoader();
                            itemHolder.Parent = holder;
                            itemHolder.Result = data;
                            // The detail query is scoped by escaped shop code, sale date and the
                            // order's ORDER_NO. With DateMode 1 it includes ColumnNames.gnm() and
                            // god(). With any other mode it includes gof(), and ColumnNames.ems()
                            // fills each unused slot.
                            stringBuilder = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.gmt()).AppendLine(ColumnNames.gmu()).AppendLine(ColumnNames.gmv()).AppendLine(ColumnNames.gmw()).AppendLine(ColumnNames.gmx()).AppendLine(ColumnNames.gmy()).AppendLine(ColumnNames.gmz()).AppendLine(ColumnNames.gna()).AppendLine(ColumnNames.gnb()).AppendLine(ColumnNames.gnc()).AppendLine(ColumnNames.gnd()).AppendLine(ColumnNames.gne()).AppendLine(ColumnNames.gnf()).AppendLine(ColumnNames.gng()).AppendLine(ColumnNames.gnh()).AppendLine(ColumnNames.gni()).AppendLine(ColumnNames.gnj()).AppendLine(ColumnNames.gnk()).AppendLine(ColumnNames.gnl()).AppendLine(itemHolder.Parent.DateMode == 1 ? ColumnNames.gnm() : ColumnNames.ems()).AppendLine(ColumnNames.gnn()).AppendLine(ColumnNames.gkc()).AppendLine(ColumnNames.ggk()).AppendLine(ColumnNames.frb()).AppendLine(ColumnNames.gnp()).AppendLine(ColumnNames.gnq()).AppendLine(ColumnNames.gbh()).AppendLine(ColumnNames.gnr()).AppendLine(ColumnNames.frb()).AppendLine(ColumnNames.gns()).AppendLine(ColumnNames.gnt()).AppendLine(ColumnNames.gbh()).AppendLine(ColumnNames.gke()).AppendLine(ColumnNames.frb()).AppendLine(ColumnNames.gnu()).AppendLine(ColumnNames.gnv()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.gnw() + EscapeSqlLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.gnx() + EscapeSqlLiteral(AppState.SchemaNames.GetSaleDate()) + ColumnNames.fhf()).AppendLine(ColumnNames.gny() + EscapeSqlLiteral(itemHolder.Result.ORDER_NO) + ColumnNames.fhf()).AppendLine(ColumnNames.fyg()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.gkj()).AppendLine(ColumnNames.gkk()).AppendLine(ColumnNames.gkm()).AppendLine(ColumnNames.gkn()).AppendLine(ColumnNames.gkq()).AppendLine(ColumnNames.goa()).AppendLine(ColumnNames.gdg()).AppendLine(ColumnNames.gkp()).AppendLine(ColumnNames.gob()).AppendLine(ColumnNames.gko()).AppendLine(itemHolder.Parent.DateMode == 1 ? ColumnNames.god() : ColumnNames.ems()).AppendLine(ColumnNames.goe()).AppendLine(itemHolder.Parent.DateMode != 1 ? ColumnNames.gof() : ColumnNames.ems()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.gko()).AppendLine(ColumnNames.gkq());
                            // ReadOrderInfoAsync runs against the loader bound to this order.
                            await ExecuteWithRetryAsync(stringBuilder.ToString(), connection, null, null, itemHolder.ReadOrderInfoAsync, 0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged here and then rethrown with its original stack.
                Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
                // Because of the rethrow, the caller never receives a partly filled order list.
                throw;
            }
            return holder.Orders;
        }

        /// <summary>
        /// Returns the table state for shopCode. Errors are logged and swallowed, so the caller
        /// always gets a non-null TableStateInfoData, empty when the query failed.
        /// </summary>
        public async Task<TableStateInfoResponse.TableStateInfoData> LoadTableStateAsync(string shopCode, string tableCode)
        {
            var holder = new TableStateHolder();
            holder.Info = new TableStateInfoResponse.TableStateInfoData();
            try
            {
                using (var connection = new FbConnection(connectionString))
                {
                    await connection.OpenAsync();
                    // This uses the same table filter rule as LoadOrderListAsync. The difference
                    // is that an empty or ColumnNames.esi() table code adds ColumnNames.ems() here
                    // instead of gxa().
                    var stringBuilder = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.gxb()).AppendLine(ColumnNames.gxc()).AppendLine(ColumnNames.gxd()).AppendLine(ColumnNames.gxe()).AppendLine(ColumnNames.gxf()).AppendLine(ColumnNames.fqp()).AppendLine(ColumnNames.fqz()).AppendLine(ColumnNames.gec()).AppendLine(ColumnNames.frb()).AppendLine(ColumnNames.gxg()).AppendLine(ColumnNames.gxh()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.fqq() + EscapeSqlLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.gxi()).AppendLine(ColumnNames.gxj()).AppendLine(!StringExtensions.IsNullOrEmpty(tableCode) && !string.Equals(tableCode, ColumnNames.esi(), StringComparison.OrdinalIgnoreCase) ? (ColumnNames.fxe() + EscapeSqlLiteral(tableCode) + ColumnNames.fhf()) : ColumnNames.ems()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.gxk()).AppendLine(ColumnNames.geg());
                    // ReadTableUsesAsync fills holder.Info, which is returned below.
                    await ExecuteWithRetryAsync(stringBuilder.ToString(), connection, null, null, holder.ReadTableUsesAsync, 0);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
            }
            return holder.Info;
        }

        /// <summary>
        /// Looks up rows matching approvalDate and seqNo, both escaped. It reports true when the
        /// value from ExecuteWithRetryAsync is above zero: 0 gives false and 2 gives true.
        /// </summary>
        public async Task<bool> HasRowsAsync(string approvalDate, string seqNo)
        {
            // The result starts as false and changes only after a successful query. Failures
            // rethrow rather than return false.
            var isHandled = false;
            try
            {
                using (var connection = new FbConnection(connectionString))
                {
                    await connection.OpenAsync();
                    var stringBuilder = new StringBuilder().AppendLine(ColumnNames.gxl()).AppendLine(ColumnNames.gxm()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.gxn() + EscapeSqlLiteral(approvalDate) + ColumnNames.fhf()).AppendLine(ColumnNames.gxo() + EscapeSqlLiteral(seqNo) + ColumnNames.fhf());
                    // The reader here is the shared CallbackCache.Instance.ReadLastAsync, not a
                    // per-call holder. The numeric result of ExecuteWithRetryAsync decides the
                    // answer.
                    var value = await ExecuteWithRetryAsync(stringBuilder.ToString(), connection, null, null, CallbackCache.Instance.ReadLastAsync, 0);
                    isHandled = value > 0;
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown.
                Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
                throw;
            }
            return isHandled;
        }
    }
}
