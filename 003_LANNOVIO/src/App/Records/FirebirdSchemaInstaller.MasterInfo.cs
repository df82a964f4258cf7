/*
 * Loads one page of master data of a chosen kind from a Firebird database and reports whether
 * another page follows. FetchMasterInfoAsync matches the target string against a fixed chain of
 * constants and picks at most one query. It builds that query from ColumnNames fragments, with the
 * escaped shop code and last date spliced into the SQL text. ExecuteWithRetryAsync runs it and
 * hands the reader to a callback that fills the MasterInfoData owned by a shared LoadContext. Each
 * row limit reaches one row past the end of the requested page, and TrimListsToCount then sets the
 * next-page flag. Errors are logged rather than thrown, and whatever data was loaded before the
 * failure is still returned.
 */
using App.Domain;
using FirebirdSql.Data.FirebirdClient;
using static LANNOVIO._Clients._ZeroMq.MasterInfoResponse;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using a;

namespace App.Records
{
    internal partial class FirebirdSchemaInstaller : FirebirdDataAccess
    {
        /// <summary>
        /// Returns the loaded MasterInfoData paired with a next-page flag string. shopCode and
        /// lastDate are concatenated into the SQL after EscapeLiteral rather than bound as
        /// parameters, so every branch must keep wrapping them the same way. If target matches no
        /// constant, no query runs and an empty MasterInfoData is returned, with the flag still
        /// decided by TrimListsToCount. pageNumber is treated as one-based: 1 gives an offset of 0,
        /// while 0 gives an offset of minus PageSize.
        /// </summary>
        public async Task<Tuple<MasterInfoData, string>> FetchMasterInfoAsync(string target, string shopCode, int pageSize, int pageNumber, string lastDate)
        {
            // The LoadContext holds PageSize and the MasterInfo that every reader callback writes
            // into. The helper contexts in later branches reach it through their Owner or Context
            // field, so they all fill this same object.
            LoadContext request = new LoadContext();
            request.PageSize = pageSize;
            // Asks for one row more than a page so a further page can be detected. For example,
            // PageSize 20 gives a limit of 21. The two branches that page from the first row
            // recompute this value further down.
            int rowLimit = request.PageSize + 1;
            // The flag starts as fav(). It keeps this value if an exception is thrown before the
            // flag is recomputed after the query.
            string hasNextPage = ColumnNames.fav();
            // Created before any query runs, so the returned tuple never carries a null
            // MasterInfo, even for an unmatched target or a failed query.
            request.MasterInfo = new MasterInfoData();
            // The connection open, the chosen query and the flag computation all run inside this
            // try. A failure in any of them lands in the single catch below.
            try
            {
                // The using block disposes the connection after the query and the flag step, and
                // also when an exception leaves the block.
                using (FbConnection connection = new FbConnection(connectionString))
                {
                    // The connection has to be open before the branch runs, because every
                    // ExecuteWithRetryAsync call below is given this connection.
                    await connection.OpenAsync();
                    // Each target is compared with == against a ColumnNames constant, which is an
                    // ordinal string comparison. The first match wins and the rest of the chain is
                    // skipped, so one call runs at most one query.
                    if (target == ColumnNames.fjd())
                    {
                        // The gag() fragment is formatted with rowLimit as argument 0 and the
                        // offset PageSize*(pageNumber-1) as argument 1. For example, PageSize 20
                        // on page 3 gives 21 and 40. The user schema name sits between gao() and
                        // gap(). Each filter value is escaped and then closed by fhf().
                        StringBuilder headerQuery = new StringBuilder().AppendLine(string.Format(ColumnNames.gag(), rowLimit, request.PageSize * (pageNumber - 1))).AppendLine(ColumnNames.gah()).AppendLine(ColumnNames.gai()).AppendLine(ColumnNames.gaj()).AppendLine(ColumnNames.gak()).AppendLine(ColumnNames.gal()).AppendLine(ColumnNames.gam()).AppendLine(ColumnNames.gan()).AppendLine(ColumnNames.gao() + AppState.SchemaNames.UserSchema() + ColumnNames.gap()).AppendLine(ColumnNames.gaq()).AppendLine(ColumnNames.gar()).AppendLine(ColumnNames.gas()).AppendLine(ColumnNames.gat()).AppendLine(ColumnNames.gau()).AppendLine(ColumnNames.gav()).AppendLine(ColumnNames.gaw()).AppendLine(ColumnNames.gax()).AppendLine(ColumnNames.gay()).AppendLine(ColumnNames.gaz()).AppendLine(ColumnNames.gba()).AppendLine(ColumnNames.gbb()).AppendLine(ColumnNames.gbc()).AppendLine(ColumnNames.gbd()).AppendLine(ColumnNames.gbe()).AppendLine(ColumnNames.gbf()).AppendLine(ColumnNames.gbg()).AppendLine(ColumnNames.gbh()).AppendLine(ColumnNames.gbi()).AppendLine(ColumnNames.frb()).AppendLine(ColumnNames.gbj()).AppendLine(ColumnNames.gbk()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.gbl() + EscapeLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.gbm() + EscapeLiteral(lastDate) + ColumnNames.fhf()).AppendLine(ColumnNames.gbn()).AppendLine(ColumnNames.gbo()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.gbp());
                        // The two nulls and the trailing 0 are passed identically in every branch.
                        // LoadProdsAsync consumes the reader and stores the rows on
                        // request.MasterInfo.
                        await ExecuteWithRetryAsync(headerQuery.ToString(), connection, null, null, new Func<FbDataReader, Task<int>>(request.LoadProdsAsync), 0);
                    }
                    else
                    {
                        // The branches from here on follow the same shape: the paging header from
                        // gag(), a branch-specific body, shop and date filters, then closing
                        // fragments. Only the fragments and the reader callback differ.
                        if (target == ColumnNames.fje())
                        {
                            // The body is shorter than the first branch and has no schema name.
                            // The filters on shopCode and lastDate are appended with the same
                            // escaping and fhf() closing.
                            StringBuilder detailsQuery = new StringBuilder().AppendLine(string.Format(ColumnNames.gag(), rowLimit, request.PageSize * (pageNumber - 1))).AppendLine(ColumnNames.gbq()).AppendLine(ColumnNames.gbr()).AppendLine(ColumnNames.gbs()).AppendLine(ColumnNames.gbt()).AppendLine(ColumnNames.gbu()).AppendLine(ColumnNames.gbv()).AppendLine(ColumnNames.gbw()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.gbx() + EscapeLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.gby() + EscapeLiteral(lastDate) + ColumnNames.fhf()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.gbz());
                            // LoadSdaClsCodesAsync reads this result set into the shared
                            // MasterInfo.
                            await ExecuteWithRetryAsync(detailsQuery.ToString(), connection, null, null, new Func<FbDataReader, Task<int>>(request.LoadSdaClsCodesAsync), 0);
                        }
                        else
                        {
                            if (target == ColumnNames.fjf())
                            {
                                // Same paging header and filter pattern; the ending comes from
                                // gck().
                                StringBuilder summaryQuery = new StringBuilder().AppendLine(string.Format(ColumnNames.gag(), rowLimit, request.PageSize * (pageNumber - 1))).AppendLine(ColumnNames.gca()).AppendLine(ColumnNames.gcb()).AppendLine(ColumnNames.gcc()).AppendLine(ColumnNames.gcd()).AppendLine(ColumnNames.gce()).AppendLine(ColumnNames.gcf()).AppendLine(ColumnNames.gcg()).AppendLine(ColumnNames.gch()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.gci() + EscapeLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.gcj() + EscapeLiteral(lastDate) + ColumnNames.fhf()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.gck());
                                // LoadSdaCodesAsync fills its part of request.MasterInfo from the
                                // reader.
                                await ExecuteWithRetryAsync(summaryQuery.ToString(), connection, null, null, new Func<FbDataReader, Task<int>>(request.LoadSdaCodesAsync), 0);
                            }
                            else
                            {
                                if (target == ColumnNames.fjg())
                                {
                                    // Same pattern; the body fragments run gcl() to gcq() and the
                                    // query ends with gct().
                                    StringBuilder itemsQuery = new StringBuilder().AppendLine(string.Format(ColumnNames.gag(), rowLimit, request.PageSize * (pageNumber - 1))).AppendLine(ColumnNames.gcl()).AppendLine(ColumnNames.gcm()).AppendLine(ColumnNames.gcn()).AppendLine(ColumnNames.gco()).AppendLine(ColumnNames.gcp()).AppendLine(ColumnNames.gcq()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.gcr() + EscapeLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.gcs() + EscapeLiteral(lastDate) + ColumnNames.fhf()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.gct());
                                    // Rows go through LoadSdsGrpCodesAsync into the shared
                                    // context.
                                    await ExecuteWithRetryAsync(itemsQuery.ToString(), connection, null, null, new Func<FbDataReader, Task<int>>(request.LoadSdsGrpCodesAsync), 0);
                                }
                                else
                                {
                                    if (target == ColumnNames.fjh())
                                    {
                                        // Unlike the previous branches, this query ends with two
                                        // closing fragments, gdg() and gdh(), after fqa() and
                                        // fqb().
                                        StringBuilder totalsQuery = new StringBuilder().AppendLine(string.Format(ColumnNames.gag(), rowLimit, request.PageSize * (pageNumber - 1))).AppendLine(ColumnNames.gcu()).AppendLine(ColumnNames.gcv()).AppendLine(ColumnNames.gcw()).AppendLine(ColumnNames.gcx()).AppendLine(ColumnNames.gcy()).AppendLine(ColumnNames.gcz()).AppendLine(ColumnNames.gda()).AppendLine(ColumnNames.gdb()).AppendLine(ColumnNames.gdc()).AppendLine(ColumnNames.gdd()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.gde() + EscapeLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.gdf() + EscapeLiteral(lastDate) + ColumnNames.fhf()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.gdg()).AppendLine(ColumnNames.gdh());
                                        // LoadSdsClsCodesAsync consumes the reader for this
                                        // target.
                                        await ExecuteWithRetryAsync(totalsQuery.ToString(), connection, null, null, new Func<FbDataReader, Task<int>>(request.LoadSdsClsCodesAsync), 0);
                                    }
                                    else
                                    {
                                        if (target == ColumnNames.fji())
                                        {
                                            // Same layout as the branch above, ending in gdu() and
                                            // gdv().
                                            StringBuilder footerQuery = new StringBuilder().AppendLine(string.Format(ColumnNames.gag(), rowLimit, request.PageSize * (pageNumber - 1))).AppendLine(ColumnNames.gdi()).AppendLine(ColumnNames.gdj()).AppendLine(ColumnNames.gdk()).AppendLine(ColumnNames.gdl()).AppendLine(ColumnNames.gdm()).AppendLine(ColumnNames.gdn()).AppendLine(ColumnNames.gdo()).AppendLine(ColumnNames.gdp()).AppendLine(ColumnNames.gdq()).AppendLine(ColumnNames.gdr()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.gds() + EscapeLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.gdt() + EscapeLiteral(lastDate) + ColumnNames.fhf()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.gdu()).AppendLine(ColumnNames.gdv());
                                            // LoadSdsCodesAsync fills request.MasterInfo from
                                            // these rows.
                                            await ExecuteWithRetryAsync(footerQuery.ToString(), connection, null, null, new Func<FbDataReader, Task<int>>(request.LoadSdsCodesAsync), 0);
                                        }
                                        else
                                        {
                                            if (target == ColumnNames.fjj())
                                            {
                                                // Setting 204 is looked up in
                                                // AppState.SchemaNames.Settings(). When the key is
                                                // absent, fau() is converted with ToInt instead. A
                                                // result of 0 skips the database entirely and builds
                                                // a fixed single entry.
                                                if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 204) ?? ColumnNames.fau()) == 0)
                                                {
                                                    // The TABLE list is replaced with a new list holding
                                                    // only the entry built below. No paging applies to
                                                    // it, since it is the same for every page number.
                                                    request.MasterInfo.TABLE = new List<MasterInfoData.TableInfo>();
                                                    MasterInfoData.TableInfo tableInfo = new MasterInfoData.TableInfo();
                                                    // Both fields of the fixed entry come from
                                                    // ColumnNames constants, not from the database.
                                                    tableInfo.TABLE_CD = ColumnNames.fjc();
                                                    tableInfo.USE_YN = ColumnNames.ewg();
                                                    request.MasterInfo.TABLE.Add(tableInfo);
                                                }
                                                else
                                                {
                                                    // Runs only when setting 204 is nonzero. Besides the
                                                    // shop and date filters, it inserts fxf() between
                                                    // them and reuses fqn(), fqo(), fqp(), fqz() and
                                                    // frb() from the shared fragment set.
                                                    StringBuilder tableQuery = new StringBuilder().AppendLine(string.Format(ColumnNames.gag(), rowLimit, request.PageSize * (pageNumber - 1))).AppendLine(ColumnNames.gdw()).AppendLine(ColumnNames.gdx()).AppendLine(ColumnNames.fqn()).AppendLine(ColumnNames.fqo()).AppendLine(ColumnNames.gdy()).AppendLine(ColumnNames.gdz()).AppendLine(ColumnNames.gea()).AppendLine(ColumnNames.geb()).AppendLine(ColumnNames.fqp()).AppendLine(ColumnNames.fqz()).AppendLine(ColumnNames.gec()).AppendLine(ColumnNames.frb()).AppendLine(ColumnNames.ged()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.fqq() + EscapeLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.fxf()).AppendLine(ColumnNames.gee() + EscapeLiteral(lastDate) + ColumnNames.fhf()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.gef()).AppendLine(ColumnNames.geg());
                                                    // SeatTableInfo reads the result into
                                                    // request.MasterInfo, the same object the fixed
                                                    // entry above would have gone into.
                                                    await ExecuteWithRetryAsync(tableQuery.ToString(), connection, null, null, new Func<FbDataReader, Task<int>>(request.SeatTableInfo), 0);
                                                }
                                            }
                                            else
                                            {
                                                if (target == ColumnNames.fjk())
                                                {
                                                    // Same header and filter pattern; the query closes
                                                    // with gep().
                                                    StringBuilder groupQuery = new StringBuilder().AppendLine(string.Format(ColumnNames.gag(), rowLimit, request.PageSize * (pageNumber - 1))).AppendLine(ColumnNames.geh()).AppendLine(ColumnNames.gei()).AppendLine(ColumnNames.gej()).AppendLine(ColumnNames.gek()).AppendLine(ColumnNames.gel()).AppendLine(ColumnNames.gem()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.gen() + EscapeLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.geo() + EscapeLiteral(lastDate) + ColumnNames.fhf()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.gep());
                                                    // ClslmCode is the reader callback for this target.
                                                    await ExecuteWithRetryAsync(groupQuery.ToString(), connection, null, null, new Func<FbDataReader, Task<int>>(request.ClslmCode), 0);
                                                }
                                                else
                                                {
                                                    if (target == ColumnNames.fjl())
                                                    {
                                                        // Same pattern, with gfa() and gfb() as the two
                                                        // closing fragments.
                                                        StringBuilder codeQuery = new StringBuilder().AppendLine(string.Format(ColumnNames.gag(), rowLimit, request.PageSize * (pageNumber - 1))).AppendLine(ColumnNames.geq()).AppendLine(ColumnNames.ger()).AppendLine(ColumnNames.ges()).AppendLine(ColumnNames.geu()).AppendLine(ColumnNames.gev()).AppendLine(ColumnNames.gew()).AppendLine(ColumnNames.gex()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.gey() + EscapeLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.gez() + EscapeLiteral(lastDate) + ColumnNames.fhf()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.gfa()).AppendLine(ColumnNames.gfb());
                                                        // ClsmmCode receives the reader and writes into the
                                                        // shared context.
                                                        await ExecuteWithRetryAsync(codeQuery.ToString(), connection, null, null, new Func<FbDataReader, Task<int>>(request.ClsmmCode), 0);
                                                    }
                                                    else
                                                    {
                                                        if (target == ColumnNames.fjm())
                                                        {
                                                            // Same pattern; this query ends with three closing
                                                            // fragments, gfm(), gfn() and gfo().
                                                            StringBuilder entryQuery = new StringBuilder().AppendLine(string.Format(ColumnNames.gag(), rowLimit, request.PageSize * (pageNumber - 1))).AppendLine(ColumnNames.gfc()).AppendLine(ColumnNames.gfd()).AppendLine(ColumnNames.gfe()).AppendLine(ColumnNames.gff()).AppendLine(ColumnNames.gfg()).AppendLine(ColumnNames.gfh()).AppendLine(ColumnNames.gfi()).AppendLine(ColumnNames.gfj()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.gfk() + EscapeLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.gfl() + EscapeLiteral(lastDate) + ColumnNames.fhf()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.gfm()).AppendLine(ColumnNames.gfn()).AppendLine(ColumnNames.gfo());
                                                            // ClssmCode consumes this result set.
                                                            await ExecuteWithRetryAsync(entryQuery.ToString(), connection, null, null, new Func<FbDataReader, Task<int>>(request.ClssmCode), 0);
                                                        }
                                                        else
                                                        {
                                                            if (target == ColumnNames.fjn())
                                                            {
                                                                // PageQueryContext wraps the request as Owner and
                                                                // carries per-read state for LoadTuClassesAsync.
                                                                PageQueryContext pageQuery = new PageQueryContext();
                                                                pageQuery.Owner = request;
                                                                // Unlike most branches, the limit here covers every
                                                                // row from the first up to one past this page. For
                                                                // example, PageSize 20 on page 3 gives 61. The
                                                                // earlier pages' rows are not skipped in SQL.
                                                                rowLimit = pageQuery.Owner.PageSize * pageNumber + 1;
                                                                // The number of rows belonging to earlier pages is
                                                                // stored on the context instead of being sent as an
                                                                // SQL offset. For example, PageSize 20 on page 3
                                                                // gives 40.
                                                                pageQuery.TopRankLimit = pageQuery.Owner.PageSize * (pageNumber - 1);
                                                                // RowCount starts at 1, and GroupCounts and
                                                                // CurrentGroupKey start empty. This is the state the
                                                                // callback reads and updates as rows arrive.
                                                                pageQuery.RowCount = 1;
                                                                pageQuery.GroupCounts = new Dictionary<string, int>();
                                                                pageQuery.CurrentGroupKey = string.Empty;
                                                                // gfp() is formatted with rowLimit only, with no
                                                                // offset argument. That matches the TopRankLimit
                                                                // held on the context.
                                                                StringBuilder pageSql = new StringBuilder().AppendLine(string.Format(ColumnNames.gfp(), rowLimit)).AppendLine(ColumnNames.gfq()).AppendLine(ColumnNames.gfr()).AppendLine(ColumnNames.gfs()).AppendLine(ColumnNames.gft()).AppendLine(ColumnNames.gfu()).AppendLine(ColumnNames.gfv()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.gfw() + EscapeLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.gfx() + EscapeLiteral(lastDate) + ColumnNames.fhf()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.gfy()).AppendLine(ColumnNames.gfz()).AppendLine(ColumnNames.gga()).AppendLine(ColumnNames.ggb());
                                                                // LoadTuClassesAsync is bound to pageQuery, not to
                                                                // request. It reaches the shared MasterInfo only
                                                                // through pageQuery.Owner.
                                                                await ExecuteWithRetryAsync(pageSql.ToString(), connection, null, null, new Func<FbDataReader, Task<int>>(pageQuery.LoadTuClassesAsync), 0);
                                                            }
                                                            else
                                                            {
                                                                if (target == ColumnNames.fjo())
                                                                {
                                                                    // CountQueryContext follows the same scheme as the
                                                                    // branch above: Owner, a cumulative rowLimit and
                                                                    // TopRankLimit. Its running totals are kept per pair
                                                                    // of strings in KeyCounts.
                                                                    CountQueryContext countQuery = new CountQueryContext();
                                                                    countQuery.Owner = request;
                                                                    // Same arithmetic as the previous branch. PageSize
                                                                    // 20 on page 1 gives a limit of 21 and a
                                                                    // TopRankLimit of 0.
                                                                    rowLimit = countQuery.Owner.PageSize * pageNumber + 1;
                                                                    countQuery.TopRankLimit = countQuery.Owner.PageSize * (pageNumber - 1);
                                                                    countQuery.RowCount = 1;
                                                                    // Keyed by a Tuple of two strings. Tuple compares by
                                                                    // value, so two rows with the same pair share one
                                                                    // count.
                                                                    countQuery.KeyCounts = new Dictionary<Tuple<string, string>, int>();
                                                                    // Also formatted from gfp() with only the cumulative
                                                                    // limit. It ends with five closing fragments, ggr()
                                                                    // through ggv().
                                                                    StringBuilder countSql = new StringBuilder().AppendLine(string.Format(ColumnNames.gfp(), rowLimit)).AppendLine(ColumnNames.ggc()).AppendLine(ColumnNames.ggd()).AppendLine(ColumnNames.gge()).AppendLine(ColumnNames.ggf()).AppendLine(ColumnNames.ggg()).AppendLine(ColumnNames.ggh()).AppendLine(ColumnNames.ggi()).AppendLine(ColumnNames.ggj()).AppendLine(ColumnNames.fqz()).AppendLine(ColumnNames.ggk()).AppendLine(ColumnNames.frb()).AppendLine(ColumnNames.ggl()).AppendLine(ColumnNames.ggm()).AppendLine(ColumnNames.ggn()).AppendLine(ColumnNames.ggo()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.ggp() + EscapeLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.ggq() + EscapeLiteral(lastDate) + ColumnNames.fhf()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.ggr()).AppendLine(ColumnNames.ggs()).AppendLine(ColumnNames.ggt()).AppendLine(ColumnNames.ggu()).AppendLine(ColumnNames.ggv());
                                                                    // LoadTuKeysAsync runs on countQuery and updates
                                                                    // KeyCounts and RowCount while reading.
                                                                    await ExecuteWithRetryAsync(countSql.ToString(), connection, null, null, new Func<FbDataReader, Task<int>>(countQuery.LoadTuKeysAsync), 0);
                                                                }
                                                                else
                                                                {
                                                                    if (target == ColumnNames.fjp())
                                                                    {
                                                                        // Combines the first branch's body fragments,
                                                                        // including the user schema name, with the join and
                                                                        // filter fragments of the count branch (ggj()
                                                                        // through ggq()). Unlike that branch, it uses the
                                                                        // ordinary gag() header with an SQL offset.
                                                                        StringBuilder mergedQuery = new StringBuilder().AppendLine(string.Format(ColumnNames.gag(), rowLimit, request.PageSize * (pageNumber - 1))).AppendLine(ColumnNames.ggw()).AppendLine(ColumnNames.ggx()).AppendLine(ColumnNames.ggy()).AppendLine(ColumnNames.ggz()).AppendLine(ColumnNames.gha()).AppendLine(ColumnNames.ghb()).AppendLine(ColumnNames.ghc()).AppendLine(ColumnNames.gai()).AppendLine(ColumnNames.gaj()).AppendLine(ColumnNames.gak()).AppendLine(ColumnNames.gal()).AppendLine(ColumnNames.gam()).AppendLine(ColumnNames.gan()).AppendLine(ColumnNames.gao() + AppState.SchemaNames.UserSchema() + ColumnNames.gap()).AppendLine(ColumnNames.gaq()).AppendLine(ColumnNames.gar()).AppendLine(ColumnNames.gas()).AppendLine(ColumnNames.gat()).AppendLine(ColumnNames.gau()).AppendLine(ColumnNames.gav()).AppendLine(ColumnNames.gaw()).AppendLine(ColumnNames.gax()).AppendLine(ColumnNames.gba()).AppendLine(ColumnNames.gbb()).AppendLine(ColumnNames.gbc()).AppendLine(ColumnNames.gbd()).AppendLine(ColumnNames.gbe()).AppendLine(ColumnNames.gbf()).AppendLine(ColumnNames.ggj()).AppendLine(ColumnNames.fqz()).AppendLine(ColumnNames.ggk()).AppendLine(ColumnNames.frb()).AppendLine(ColumnNames.ggl()).AppendLine(ColumnNames.ggm()).AppendLine(ColumnNames.ggn()).AppendLine(ColumnNames.ggo()).AppendLine(ColumnNames.gbh()).AppendLine(ColumnNames.gbi()).AppendLine(ColumnNames.frb()).AppendLine(ColumnNames.gbj()).AppendLine(ColumnNames.gbk()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.ggp() + EscapeLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.ggq() + EscapeLiteral(lastDate) + ColumnNames.fhf()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.ggr()).AppendLine(ColumnNames.ggs()).AppendLine(ColumnNames.ghd());
                                                                        // LoadTukeyProdsAsync reads the combined rows
                                                                        // straight into request.
                                                                        await ExecuteWithRetryAsync(mergedQuery.ToString(), connection, null, null, new Func<FbDataReader, Task<int>>(request.LoadTukeyProdsAsync), 0);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (target == ColumnNames.fjq())
                                                                        {
                                                                            // TableQueryContext starts with CurrentPrint set to
                                                                            // null, so the first row read by
                                                                            // LoadKitchenPrintsAsync begins from no current
                                                                            // entry.
                                                                            TableQueryContext tableState = new TableQueryContext();
                                                                            tableState.Owner = request;
                                                                            tableState.CurrentPrint = null;
                                                                            // This query stops after the date filter. It appends
                                                                            // none of the fqa(), fqb() or closing fragments that
                                                                            // the other branches add.
                                                                            StringBuilder tableStateQuery = new StringBuilder().AppendLine(string.Format(ColumnNames.gag(), rowLimit, tableState.Owner.PageSize * (pageNumber - 1))).AppendLine(ColumnNames.ghe()).AppendLine(ColumnNames.ghf()).AppendLine(ColumnNames.ghg()).AppendLine(ColumnNames.ghh()).AppendLine(ColumnNames.ghi()).AppendLine(ColumnNames.ghj()).AppendLine(ColumnNames.ghk()).AppendLine(ColumnNames.ghl()).AppendLine(ColumnNames.ghm()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.ghn() + EscapeLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.gho() + EscapeLiteral(lastDate) + ColumnNames.fhf());
                                                                            // LoadKitchenPrintsAsync is bound to tableState,
                                                                            // which reaches the shared data through its Owner.
                                                                            await ExecuteWithRetryAsync(tableStateQuery.ToString(), connection, null, null, new Func<FbDataReader, Task<int>>(tableState.LoadKitchenPrintsAsync), 0);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (target == ColumnNames.fjr())
                                                                            {
                                                                                // Setting 188 is read with fav() as the default when
                                                                                // absent. Only a value of 1 runs the query. Any
                                                                                // other value leaves this target with nothing
                                                                                // loaded, although the flag step below still runs.
                                                                                if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 188) ?? ColumnNames.fav()) == 1)
                                                                                {
                                                                                    // DcReasonListReader links back to the request
                                                                                    // through Context and starts with ReasonInfo set to
                                                                                    // null before reading.
                                                                                    DcReasonListReader reasonReader = new DcReasonListReader();
                                                                                    reasonReader.Context = request;
                                                                                    reasonReader.ReasonInfo = null;
                                                                                    // Filters on shopCode only; lastDate is not used in
                                                                                    // this query. ghp() appears both right after the
                                                                                    // paging header and as the final fragment.
                                                                                    StringBuilder reasonQuery = new StringBuilder().AppendLine(string.Format(ColumnNames.gag(), rowLimit, reasonReader.Context.PageSize * (pageNumber - 1))).AppendLine(ColumnNames.ghp()).AppendLine(ColumnNames.ghq()).AppendLine(ColumnNames.ghr()).AppendLine(ColumnNames.fov()).AppendLine(ColumnNames.ghs() + EscapeLiteral(shopCode) + ColumnNames.fhf()).AppendLine(ColumnNames.ght()).AppendLine(ColumnNames.ghu()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.ghp());
                                                                                    // LoadDcReasonsAsync consumes the reader through
                                                                                    // reasonReader.
                                                                                    await ExecuteWithRetryAsync(reasonQuery.ToString(), connection, null, null, new Func<FbDataReader, Task<int>>(reasonReader.LoadDcReasonsAsync), 0);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Runs for every target, including an unmatched one and the fixed table entry.
                    // TrimListsToCount receives MasterInfo and PageSize. True yields fau(), and
                    // false yields fav(), the starting value.
                    hasNextPage = TrimListsToCount(request.MasterInfo, request.PageSize) ? ColumnNames.fau() : ColumnNames.fav();
                }
            }
            catch (Exception ex)
            {
                // The exception is formatted with frg() and logged, not rethrown. The method then
                // falls through to return what was loaded before the failure.
                Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
            }
            // Also reached after an error, so a caller cannot tell from the tuple alone whether
            // the query failed or simply returned no rows.
            return new Tuple<MasterInfoData, string>(request.MasterInfo, hasNextPage);
        }
    }
}
