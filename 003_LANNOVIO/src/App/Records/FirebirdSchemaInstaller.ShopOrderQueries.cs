/*
 * Builds Firebird SQL statements from ColumnNames fragments plus caller values, runs each through
 * ExecuteWithRetryAsync on a newly opened FbConnection, and gives the result reader to a callback
 * that copies rows or the affected-row count into a local result. Each method opens its own
 * connection in a using block, so it is closed when the method leaves. Each method also catches
 * any exception, logs it at Error level and returns whatever it had collected instead of
 * rethrowing. SqlOrdGetAll runs a list query first, then one follow-up query per returned order on
 * the same connection. Most caller strings enter the SQL through EscapeLiteral, placed between a
 * prefix fragment and the closing ColumnNames.fhf() fragment.
 */
namespace App.Records
{
    #region ⚙ Using Super Star Dependencies and NameSpaces..........!
    using a;
    using App.Domain;
    using FirebirdSql.Data.FirebirdClient;
    using static LANNOVIO._Clients._RestSharp.TableQr.OrdersShopRequest;
    using LANNOVIO._Clients._ZeroMq;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading.Tasks;
    #endregion

    /// <summary>
    /// پروسه های دسترسی به پایگاه داده محلی
    /// </summary>
    internal partial class FirebirdSchemaInstaller : FirebirdDataAccess
    {
        #region ⚙ Functions For Create New Primary Key !!!
        /// <summary>
        /// Runs one fixed multi-fragment query and returns the result column's value from the last
        /// row read. If no row comes back or the query throws, the method returns the starting
        /// ColumnNames.ems() value instead.
        /// </summary>
        private async Task<string> SqlFunc_NEWPID(string TableName)
        {
            // Default result, kept when the reader yields no rows or an exception skips the read.
            var _Text = ColumnNames.ems();

            try
            {
                // Uses a dedicated connection for this lookup, disposed when the using block ends,
                // even on an exception.
                using (var dbConPid = new FbConnection(connectionString))
                {
                    await dbConPid.OpenAsync();
                    // AppendLine ends each fragment with a line break, so neighbouring fragments
                    // cannot run together into one token. The ghy() fragment is repeated between
                    // most of the other pieces.
                    var SQL = new StringBuilder()
                        .AppendLine(ColumnNames.ghv())
                        .AppendLine(ColumnNames.ghw())
                        .AppendLine(ColumnNames.ghx())
                        .AppendLine(ColumnNames.ghy())
                        .AppendLine(ColumnNames.ghz())
                        .AppendLine(ColumnNames.ghy())
                        .AppendLine(ColumnNames.gia())
                        .AppendLine(ColumnNames.ghy())
                        .AppendLine(ColumnNames.gib())
                        .AppendLine(ColumnNames.ghy())
                        .AppendLine(ColumnNames.gic())
                        .AppendLine(ColumnNames.ghy())
                        .AppendLine(ColumnNames.gid())
                        .AppendLine(ColumnNames.ghy())
                        .AppendLine(ColumnNames.gie())
                        .AppendLine(ColumnNames.ghy())
                        .AppendLine(ColumnNames.gif())
                        .AppendLine(ColumnNames.ghy())
                        .AppendLine(ColumnNames.gig())
                        .AppendLine(ColumnNames.ghy())
                        .AppendLine(ColumnNames.gih())
                        .AppendLine(ColumnNames.ghy())
                        .AppendLine(ColumnNames.gii())
                        .AppendLine(ColumnNames.ghy())
                        .AppendLine(ColumnNames.gij())
                        .AppendLine(ColumnNames.gik())
                        ;

                    // The callback walks every row and overwrites _Text each time, so the last row
                    // wins. For example, if three rows come back, _Text holds the third row's
                    // value and the callback returns 3.
                    await ExecuteWithRetryAsync(SQL.ToString(), dbConPid, null, null, async (dbres) =>
                    {
                        var rows = 0;
                        while (await dbres.ReadAsync())
                        {
                            // The column value is turned into text with ToString. A database NULL
                            // therefore comes back as DBNull's string form rather than as a null
                            // reference.
                            _Text = dbres[ColumnNames.gsc()].ToString();
                            rows++;
                        }
                        return rows;
                    }, 0);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so callers cannot tell a failed lookup
                // from an empty result except by the returned value.
                Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
            }

            return _Text;
        }
        #endregion

        #region ⚙ Functions For Run Order Commands By Date Range !!!
        /// <summary>
        /// Maps target to a filter fragment and optional extra SQL, runs the resulting statement
        /// and returns the records-affected count the reader reports. An unrecognised target
        /// returns 0 before any connection is opened. Two targets, fjo() and fjp(), build a
        /// complete statement of their own instead of filling the shared template.
        /// </summary>
        internal async Task<int> SqlOrdStats_Up(string target, string shopCode, string lastDate)
        {
            var affectedRows = 0;
            // filterText is placed after the gjm() prefix in the template. sqlText is either
            // appended after gjp() or, on the whole-statement path, used alone.
            var filterText = ColumnNames.ems();
            var sqlText = ColumnNames.ems();

            // Each case uses a when guard because the compared values come from method calls, and
            // C# case labels must be constants.
            switch (target)
            {
                // This target sets a filter and also appends two extra fragments to sqlText. These
                // later follow the gjp() prefix at the end of the template.
                case var name when name == ColumnNames.fjd():
                    filterText = ColumnNames.gil();
                    sqlText += ColumnNames.gim();
                    sqlText += ColumnNames.gin();
                    break;
                case var name when name == ColumnNames.fje():
                    filterText = ColumnNames.gio();
                    break;
                case var name when name == ColumnNames.fjf():
                    filterText = ColumnNames.gip();
                    break;
                case var name when name == ColumnNames.fjg():
                    filterText = ColumnNames.giq();
                    break;
                case var name when name == ColumnNames.fjh():
                    filterText = ColumnNames.gir();
                    break;
                case var name when name == ColumnNames.fji():
                    filterText = ColumnNames.gis();
                    break;
                // Like the first case, this target adds one extra fragment to sqlText along with
                // its filter.
                case var name when name == ColumnNames.fjj():
                    filterText = ColumnNames.git();
                    sqlText += ColumnNames.giu();
                    break;
                case var name when name == ColumnNames.fjk():
                    filterText = ColumnNames.giv();
                    break;
                case var name when name == ColumnNames.fjl():
                    filterText = ColumnNames.giw();
                    break;
                case var name when name == ColumnNames.fjm():
                    filterText = ColumnNames.gix();
                    break;
                case var name when name == ColumnNames.fjn():
                    filterText = ColumnNames.giy();
                    break;
                // Both targets replace sqlText with a full statement assembled from ten fragments.
                // Shop code and last date are then appended, each escaped and closed by fhf().
                case var name when name == ColumnNames.fjo() || name == ColumnNames.fjp():
                    sqlText = ColumnNames.giz();
                    sqlText += ColumnNames.gja();
                    sqlText += ColumnNames.gjb();
                    sqlText += ColumnNames.gjc();
                    sqlText += ColumnNames.gjd();
                    sqlText += ColumnNames.gje();
                    sqlText += ColumnNames.gjf();
                    sqlText += ColumnNames.gjg();
                    sqlText += ColumnNames.gjh();
                    sqlText += ColumnNames.gji();
                    sqlText = string.Concat(sqlText, ColumnNames.gjj(), EscapeLiteral(shopCode), ColumnNames.fhf());
                    sqlText = string.Concat(sqlText, ColumnNames.gjk(), EscapeLiteral(lastDate), ColumnNames.fhf());
                    break;
                // Unknown targets end here with 0, so no database work happens for them.
                default:
                    return 0;
            }

            try
            {
                using (var dbcon = new FbConnection(connectionString))
                {
                    await dbcon.OpenAsync();
                    // The check is a prefix test on target, not an equality test. When target
                    // begins with the fjo() value, sqlText is used as the whole statement. Any
                    // other target, fjp() included unless its value begins with fjo(), is wrapped
                    // in the template: filterText after gjm(), escaped shopCode and lastDate, then
                    // gjp() followed by sqlText.
                    var SQL = target.StartsWith(ColumnNames.fjo())
                        ? new StringBuilder(sqlText)
                        : new StringBuilder()
                            .AppendLine(ColumnNames.foq())
                            .AppendLine(ColumnNames.gjl())
                            .AppendLine(string.Concat(ColumnNames.gjm(), filterText))
                            .AppendLine(ColumnNames.fov())
                            .AppendLine(string.Concat(ColumnNames.gjn(), EscapeLiteral(shopCode), ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gjo(), EscapeLiteral(lastDate), ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gjp(), sqlText));

                    // The callback only records RecordsAffected from the reader and returns it.
                    // Task.Run wraps this synchronous read so it fits the asynchronous delegate
                    // that ExecuteWithRetryAsync takes.
                    await ExecuteWithRetryAsync(SQL.ToString(), dbcon, null, null, (dbres) => Task.Run(
                        () => { affectedRows = dbres.RecordsAffected; return affectedRows; }), 0);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
            }

            // Stays 0 if the statement threw before the callback ran. Otherwise it holds the count
            // the callback stored.
            return affectedRows;
        }
        #endregion

        #region ⚙ Functions For Get Orders With DetailsRow !!!
        /// <summary>
        /// Runs one query filtered by shopCode, saleDate and orderNo and returns the detail rows
        /// DetailsResultReader collects. The list is returned even after a logged error, holding
        /// whatever the reader had added before the failure.
        /// </summary>
        internal async Task<List<OrderDetailInfo>> SqlOrdFetchShop(DechShopOrdState dSt, string orderNo, string shopCode,
            string saleDate)
        {
            var OrdersInfo = new List<OrderDetailInfo>();
            // The reader is given the same list instance that the method returns, so rows it adds
            // appear in OrdersInfo without any copy step.
            var detailsReader = new DetailsResultReader { Details = OrdersInfo };
            try
            {
                using (var dbcon = new FbConnection(connectionString))
                {
                    await dbcon.OpenAsync();
                    // Each of the three caller values is passed through EscapeLiteral and closed
                    // with the fhf() fragment. The remaining fragments are fixed and do not depend
                    // on any argument.
                    var SQL = new StringBuilder()
                        .AppendLine(ColumnNames.foq())
                        .AppendLine(ColumnNames.gjq())
                        .AppendLine(ColumnNames.gjr())
                        .AppendLine(ColumnNames.gjs())
                        .AppendLine(ColumnNames.gjt())
                        .AppendLine(ColumnNames.gju())
                        .AppendLine(ColumnNames.gjv())
                        .AppendLine(ColumnNames.gjw())
                        .AppendLine(ColumnNames.gjx())
                        .AppendLine(ColumnNames.gjy())
                        .AppendLine(ColumnNames.gjz())
                        .AppendLine(ColumnNames.gka())
                        .AppendLine(ColumnNames.gkb())
                        .AppendLine(ColumnNames.gkc())
                        .AppendLine(ColumnNames.gbh())
                        .AppendLine(ColumnNames.ggk())
                        .AppendLine(ColumnNames.frb())
                        .AppendLine(ColumnNames.gkd())
                        .AppendLine(ColumnNames.gbh())
                        .AppendLine(ColumnNames.gke())
                        .AppendLine(ColumnNames.frb())
                        .AppendLine(ColumnNames.gkf())
                        .AppendLine(ColumnNames.fov())
                        .AppendLine(string.Concat(ColumnNames.gkg(), EscapeLiteral(shopCode), ColumnNames.fhf()))
                        .AppendLine(string.Concat(ColumnNames.gkh(), EscapeLiteral(saleDate), ColumnNames.fhf()))
                        .AppendLine(string.Concat(ColumnNames.gki(), EscapeLiteral(orderNo), ColumnNames.fhf()))
                        .AppendLine(ColumnNames.fyg())
                        .AppendLine(ColumnNames.fqb())
                        .AppendLine(ColumnNames.gkj())
                        .AppendLine(ColumnNames.gkk())
                        .AppendLine(ColumnNames.gkl())
                        .AppendLine(ColumnNames.gkm())
                        .AppendLine(ColumnNames.gkn())
                        .AppendLine(ColumnNames.gko())
                        .AppendLine(ColumnNames.gkp())
                        .AppendLine(ColumnNames.gkq())
                        .AppendLine(ColumnNames.fqa())
                        .AppendLine(ColumnNames.fqb())
                        .AppendLine(ColumnNames.gko())
                        .AppendLine(ColumnNames.gkq());

                    // The reader's method group is the row callback, so reading and appending
                    // happen inside ExecuteWithRetryAsync.
                    await ExecuteWithRetryAsync(SQL.ToString(), dbcon, null, null, detailsReader.ReadDetailsAsync, 0);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
            }

            return OrdersInfo;
        }
        #endregion

        #region ⚙ Functions For Fech Get User Orderds Is Soldiered !!!
        /// <summary>
        /// Runs in two phases: a list query fills OrdersInfo, then a second query per order
        /// completes that order through an OrderInfoLoader. dateMode changes fragments in the
        /// per-order query and is also handed to the list reader. Empty optional filters leave
        /// their condition out.
        /// </summary>
        internal async Task<List<OrderInfoData>> SqlOrdGetAll(int dateMode, string shopCode, string modelGuid,
            string groupGuid, string colorGuid, string orderNo, string rowCount)
        {
            var OrdersInfo = new List<OrderInfoData>();
            // The list reader gets both the shared result list and dateMode. Each per-order loader
            // is later linked back to this same reader through Parent.
            var listReader = new OrderListResultReader { Orders = OrdersInfo, DateMode = dateMode };
            try
            {
                using (var dbcon = new FbConnection(connectionString))
                {
                    await dbcon.OpenAsync();
                    // The sale date comes from AppState.SchemaNames.GetSaleDate() and is inserted
                    // without EscapeLiteral, unlike the caller strings. A non-empty modelGuid adds
                    // a condition in two places. groupGuid is used only when non-empty and not
                    // equal, ignoring case, to the esi() value; otherwise gmm() is written. For
                    // colorGuid, a set value adds gmp(), an empty one with empty orderNo adds
                    // gmo(), and an empty one with orderNo "123" adds nothing. A non-empty
                    // rowCount is escaped behind gmq().
                    var SQL = new StringBuilder()
                        .AppendLine(ColumnNames.gkr())
                        .AppendLine(ColumnNames.gks())
                        .AppendLine(ColumnNames.gkt())
                        .AppendLine(ColumnNames.gku())
                        .AppendLine(ColumnNames.gkv())
                        .AppendLine(ColumnNames.gkw())
                        .AppendLine(ColumnNames.gkx())
                        .AppendLine(ColumnNames.gky())
                        .AppendLine(ColumnNames.gkz())
                        .AppendLine(ColumnNames.fwn())
                        .AppendLine(ColumnNames.gbh())
                        .AppendLine(ColumnNames.fwq())
                        .AppendLine(ColumnNames.frb())
                        .AppendLine(ColumnNames.gla())
                        .AppendLine(ColumnNames.glb())
                        .AppendLine(ColumnNames.glc())
                        .AppendLine(ColumnNames.gbh())
                        .AppendLine(ColumnNames.gld())
                        .AppendLine(ColumnNames.gle())
                        .AppendLine(ColumnNames.glf())
                        .AppendLine(ColumnNames.glg())
                        .AppendLine(ColumnNames.glh())
                        .AppendLine(ColumnNames.gli())
                        .AppendLine(ColumnNames.glj())
                        .AppendLine(ColumnNames.glk())
                        .AppendLine(ColumnNames.gll())
                        .AppendLine(ColumnNames.glm())
                        .AppendLine(ColumnNames.gln())
                        .AppendLine(ColumnNames.glo())
                        .AppendLine(ColumnNames.glp())
                        .AppendLine(ColumnNames.glq())
                        .AppendLine(ColumnNames.glr())
                        .AppendLine(string.Concat(ColumnNames.gls(), EscapeLiteral(shopCode), ColumnNames.fhf()))
                        .AppendLine(string.Concat(ColumnNames.glt(), AppState.SchemaNames.GetSaleDate(), ColumnNames.fhf()))
                        .AppendLine(!StringExtensions.IsNullOrEmpty(modelGuid) ? string.Concat(ColumnNames.glu(), EscapeLiteral(modelGuid), ColumnNames.fhf()) : ColumnNames.ems())
                        .AppendLine(ColumnNames.glv())
                        .AppendLine(ColumnNames.glw())
                        .AppendLine(ColumnNames.glx())
                        .AppendLine(ColumnNames.gly())
                        .AppendLine(ColumnNames.glz())
                        .AppendLine(ColumnNames.gma())
                        .AppendLine(ColumnNames.gmb())
                        .AppendLine(ColumnNames.gmc())
                        .AppendLine(ColumnNames.gmd())
                        .AppendLine(ColumnNames.gme())
                        .AppendLine(ColumnNames.gmf())
                        .AppendLine(ColumnNames.gmg())
                        .AppendLine(ColumnNames.frb())
                        .AppendLine(ColumnNames.gmh())
                        .AppendLine(ColumnNames.gmi())
                        .AppendLine(ColumnNames.gmj())
                        .AppendLine(ColumnNames.fov())
                        .AppendLine(string.Concat(ColumnNames.gmk(), EscapeLiteral(shopCode), ColumnNames.fhf()))
                        .AppendLine(string.Concat(ColumnNames.gml(), AppState.SchemaNames.GetSaleDate(), ColumnNames.fhf()))
                        .AppendLine(!StringExtensions.IsNullOrEmpty(groupGuid) && !string.Equals(groupGuid, ColumnNames.esi(), StringComparison.OrdinalIgnoreCase)
                            ? string.Concat(ColumnNames.gmn(), EscapeLiteral(groupGuid), ColumnNames.fhf())
                            : ColumnNames.gmm())
                        .AppendLine(!StringExtensions.IsNullOrEmpty(colorGuid)
                            ? string.Concat(ColumnNames.gmp(), EscapeLiteral(colorGuid), ColumnNames.fhf())
                            : StringExtensions.IsNullOrEmpty(orderNo) ? ColumnNames.gmo() : ColumnNames.ems())
                        .AppendLine(!StringExtensions.IsNullOrEmpty(rowCount) ? string.Concat(ColumnNames.gmq(), EscapeLiteral(rowCount), ColumnNames.fhf()) : ColumnNames.ems())
                        .AppendLine(!StringExtensions.IsNullOrEmpty(modelGuid) ? string.Concat(ColumnNames.gmr(), EscapeLiteral(modelGuid), ColumnNames.fhf()) : ColumnNames.ems())
                        .AppendLine(ColumnNames.fqa())
                        .AppendLine(ColumnNames.fqb())
                        .AppendLine(ColumnNames.gms());

                    // This must finish before the loop below, since the loop visits exactly the
                    // orders the list reader added here.
                    await ExecuteWithRetryAsync(SQL.ToString(), dbcon, null, null, listReader.ReadOrdersAsync, 0);

                    // Each order costs one more query on the same open connection. Ten listed
                    // orders therefore mean eleven statements in total.
                    foreach (var order in OrdersInfo)
                    {
                        // The statement is tied to this order by its escaped ORDER_NO, and orderNo
                        // adds an extra escaped filter when given. With dateMode 1, gnm() and
                        // god() are included and gof() is left out. With any other dateMode and an
                        // empty orderNo, gof() is included instead. With another dateMode and
                        // orderNo set, none of the three appears.
                        SQL = new StringBuilder()
                            .AppendLine(ColumnNames.foq())
                            .AppendLine(ColumnNames.gmt())
                            .AppendLine(ColumnNames.gmu())
                            .AppendLine(ColumnNames.gmv())
                            .AppendLine(ColumnNames.gmw())
                            .AppendLine(ColumnNames.gmx())
                            .AppendLine(ColumnNames.gmy())
                            .AppendLine(ColumnNames.gmz())
                            .AppendLine(ColumnNames.gna())
                            .AppendLine(ColumnNames.gnb())
                            .AppendLine(ColumnNames.gnc())
                            .AppendLine(ColumnNames.gnd())
                            .AppendLine(ColumnNames.gne())
                            .AppendLine(ColumnNames.gnf())
                            .AppendLine(ColumnNames.gng())
                            .AppendLine(ColumnNames.gnh())
                            .AppendLine(ColumnNames.gni())
                            .AppendLine(ColumnNames.gnj())
                            .AppendLine(ColumnNames.gnk())
                            .AppendLine(ColumnNames.gnl())
                            .AppendLine(dateMode == 1 ? ColumnNames.gnm() : ColumnNames.ems())
                            .AppendLine(ColumnNames.gnn())
                            .AppendLine(ColumnNames.gno())
                            .AppendLine(ColumnNames.gkc())
                            .AppendLine(ColumnNames.gbh())
                            .AppendLine(ColumnNames.ggk())
                            .AppendLine(ColumnNames.frb())
                            .AppendLine(ColumnNames.gnp())
                            .AppendLine(ColumnNames.gnq())
                            .AppendLine(ColumnNames.gbh())
                            .AppendLine(ColumnNames.gnr())
                            .AppendLine(ColumnNames.frb())
                            .AppendLine(ColumnNames.gns())
                            .AppendLine(ColumnNames.gnt())
                            .AppendLine(ColumnNames.gbh())
                            .AppendLine(ColumnNames.gke())
                            .AppendLine(ColumnNames.frb())
                            .AppendLine(ColumnNames.gnu())
                            .AppendLine(ColumnNames.gnv())
                            .AppendLine(ColumnNames.fov())
                            .AppendLine(string.Concat(ColumnNames.gnw(), EscapeLiteral(shopCode), ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gnx(), AppState.SchemaNames.GetSaleDate(), ColumnNames.fhf()))
                            .AppendLine(string.Concat(ColumnNames.gny(), EscapeLiteral(order.ORDER_NO), ColumnNames.fhf()))
                            .AppendLine(!StringExtensions.IsNullOrEmpty(orderNo) ? string.Concat(ColumnNames.gnz(), EscapeLiteral(orderNo), ColumnNames.fhf()) : ColumnNames.ems())
                            .AppendLine(ColumnNames.fyg())
                            .AppendLine(ColumnNames.fqb())
                            .AppendLine(ColumnNames.gkj())
                            .AppendLine(ColumnNames.gkk())
                            .AppendLine(ColumnNames.gkm())
                            .AppendLine(ColumnNames.gkn())
                            .AppendLine(ColumnNames.gkq())
                            .AppendLine(ColumnNames.goa())
                            .AppendLine(ColumnNames.gdg())
                            .AppendLine(ColumnNames.gkp())
                            .AppendLine(ColumnNames.gob())
                            .AppendLine(ColumnNames.gko())
                            .AppendLine(ColumnNames.goc())
                            .AppendLine(dateMode == 1 ? ColumnNames.god() : ColumnNames.ems())
                            .AppendLine(ColumnNames.goe())
                            .AppendLine(dateMode != 1 && StringExtensions.IsNullOrEmpty(orderNo) ? ColumnNames.gof() : ColumnNames.ems())
                            .AppendLine(ColumnNames.fqa())
                            .AppendLine(ColumnNames.fqb())
                            .AppendLine(ColumnNames.gog())
                            .AppendLine(ColumnNames.goh())
                            .AppendLine(ColumnNames.goi());

                        // A new loader is created per order with Result pointing at that list
                        // entry, so the rows it reads are applied to the object already in
                        // OrdersInfo. Parent links it to the shared list reader.
                        await ExecuteWithRetryAsync(SQL.ToString(), dbcon, null, null, new OrderInfoLoader { Result = order, Parent = listReader }.ReadOrderInfoAsync, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception in any per-order query leaves the loop. Orders not yet visited keep
                // only what the list query gave them.
                Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
            }

            // Returned after a logged error as well, so callers may receive a partly filled list.
            return OrdersInfo;
        }
        #endregion
    }
}
