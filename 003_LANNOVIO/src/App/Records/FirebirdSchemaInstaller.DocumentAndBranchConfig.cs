/*
 * Loads records from a Firebird database by building SQL text out of ColumnNames fragments and
 * running each statement through ExecuteWithRetryAsync with a row-reading callback. GetDocument
 * first runs one query matched on shop code, external order date and order number. Only when that
 * leaves a header on the loader's OperationResult does it run three follow-up queries keyed on
 * four values taken from that header. GetBranchConfigId runs a fixed series of queries filtered by
 * the shop code, POS number or van code held in AppState.SchemaNames, each feeding a different
 * loader on the shared CallbackCache instance. Every value placed in the SQL text first passes
 * through EscapeSqlLiteral, and both public methods log any exception at Error level and rethrow
 * it.
 */
namespace App.Records
{
    using System;
    using System.Text;
    using System.Threading.Tasks;

    using a;

    using App.Domain;

    using FirebirdSql.Data.FirebirdClient;

    partial class FirebirdSchemaInstaller : FirebirdDataAccess
    {
        /// <summary>
        /// Returns the OperationResult that a ListLoader fills across up to four queries on one
        /// connection. The last three queries take their filter values from the header found after
        /// the first, so the first must finish before any of them can be built.
        /// </summary>
        public async Task<OperationResult> GetDocument(string shopCode, string externalOrderDate, string externalOrderNo)
        {
            // The loader owns the result object, and each read callback adds to it. Returning
            // vLoader.Target therefore hands back whatever every callback has added.
            var vLoader = new ListLoader();
            // A new OperationResult is created on each call, so one call's rows are not mixed with
            // another's.
            vLoader.Target = new OperationResult();

            try
            {
                // One connection serves all four queries. The using block disposes it on both
                // normal exit and exception, and that happens before the catch block logs.
                using (var vCn = new FbConnection(this.connectionString))
                {
                    await vCn.OpenAsync();

                    // The three caller-supplied values are escaped and placed between their
                    // ColumnNames fragments. AppendLine puts each fragment on its own line, so the
                    // statement is sent as multi-line text.
                    var vSql = new StringBuilder().AppendLine(ColumnNames.gtn()).AppendLine(ColumnNames.gto())
                                  .AppendLine(ColumnNames.gtp()).AppendLine(ColumnNames.gtq()).AppendLine(ColumnNames.gtr())
                                  .AppendLine(ColumnNames.gts()).AppendLine(ColumnNames.gtt()).AppendLine(ColumnNames.gtu())
                                  .AppendLine(ColumnNames.gtv()).AppendLine(ColumnNames.gtw()).AppendLine(ColumnNames.gtx())
                                  .AppendLine(ColumnNames.gty()).AppendLine(ColumnNames.gtz()).AppendLine(ColumnNames.gqe())
                                  .AppendLine($@"{ColumnNames.gua()}{EscapeSqlLiteral(shopCode)}{ColumnNames.fhf()}")
                                  .AppendLine($@"{ColumnNames.gub()}{EscapeSqlLiteral(externalOrderDate)}{ColumnNames.fhf()}")
                                  .AppendLine($@"{ColumnNames.guc()}{EscapeSqlLiteral(externalOrderNo)}{ColumnNames.fhf()}")
                                  .AppendLine(ColumnNames.gud()).AppendLine(ColumnNames.fqz()).AppendLine(ColumnNames.fyc())
                                  .AppendLine(ColumnNames.frb()).AppendLine(ColumnNames.fyd()).AppendLine(ColumnNames.fye())
                                  .AppendLine(ColumnNames.fyf()).ToString();

                    // Rows from this first query go to ReadItemsAsync. The two nulls and the
                    // trailing 0 are passed the same way in every ExecuteWithRetryAsync call in
                    // this file.
                    await this.ExecuteWithRetryAsync(vSql, vCn, null, null, vLoader.ReadItemsAsync, 0);

                    // When no header is present after the first query, the follow-up queries are
                    // skipped. The caller then receives the OperationResult exactly as the first
                    // read left it.
                    if (vLoader.Target.GetHeader() != null)
                    {
                        // The header values GetUpdateTime, cya, cxz and cxy filter this query and
                        // the two after it. GetHeader is called again for each value rather than
                        // being stored once.
                        vSql = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.gue())
                                   .AppendLine(ColumnNames.guf()).AppendLine(ColumnNames.gug()).AppendLine(ColumnNames.guh())
                                   .AppendLine(ColumnNames.gui()).AppendLine(ColumnNames.guj()).AppendLine(ColumnNames.guk())
                                   .AppendLine(ColumnNames.gul()).AppendLine(ColumnNames.gum()).AppendLine(ColumnNames.gun())
                                   .AppendLine(ColumnNames.fov())
                                   .AppendLine($@"{ColumnNames.guo()}{EscapeSqlLiteral(vLoader.Target.GetHeader().GetUpdateTime())}{ColumnNames.fhf()}")
                                   .AppendLine($@"{ColumnNames.gup()}{EscapeSqlLiteral(vLoader.Target.GetHeader().cya())}{ColumnNames.fhf()}")
                                   .AppendLine($@"{ColumnNames.guq()}{EscapeSqlLiteral(vLoader.Target.GetHeader().cxz())}{ColumnNames.fhf()}")
                                   .AppendLine($@"{ColumnNames.gur()}{EscapeSqlLiteral(vLoader.Target.GetHeader().cxy())}{ColumnNames.fhf()}")
                                   .AppendLine(ColumnNames.gus()).ToString();

                        // These rows go to ReadFieldsAsync on the same loader, so they land in the
                        // same OperationResult as the items.
                        await this.ExecuteWithRetryAsync(vSql, vCn, null, null, vLoader.ReadFieldsAsync, 0);

                        // This query is built with the same four header values as the previous
                        // one, each escaped and wrapped in its own fragments.
                        vSql = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.gut())
                                   .AppendLine(ColumnNames.guu()).AppendLine(ColumnNames.guv()).AppendLine(ColumnNames.guw())
                                   .AppendLine(ColumnNames.gux()).AppendLine(ColumnNames.guy()).AppendLine(ColumnNames.guz())
                                   .AppendLine(ColumnNames.gva()).AppendLine(ColumnNames.gvb()).AppendLine(ColumnNames.gvc())
                                   .AppendLine(ColumnNames.gvd()).AppendLine(ColumnNames.gve()).AppendLine(ColumnNames.fov())
                                   .AppendLine($@"{ColumnNames.gvf()}{EscapeSqlLiteral(vLoader.Target.GetHeader().GetUpdateTime())}{ColumnNames.fhf()}")
                                   .AppendLine($@"{ColumnNames.gvg()}{EscapeSqlLiteral(vLoader.Target.GetHeader().cya())}{ColumnNames.fhf()}")
                                   .AppendLine($@"{ColumnNames.gvh()}{EscapeSqlLiteral(vLoader.Target.GetHeader().cxz())}{ColumnNames.fhf()}")
                                   .AppendLine($@"{ColumnNames.gvi()}{EscapeSqlLiteral(vLoader.Target.GetHeader().cxy())}{ColumnNames.fhf()}")
                                   .AppendLine(ColumnNames.gvj()).ToString();

                        // The results of this query are read by ReadUnitsAsync.
                        await this.ExecuteWithRetryAsync(vSql, vCn, null, null, vLoader.ReadUnitsAsync, 0);

                        vSql = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.gvk())
                                   .AppendLine(ColumnNames.gvl()).AppendLine(ColumnNames.gvm()).AppendLine(ColumnNames.gvn())
                                   .AppendLine(ColumnNames.gvo()).AppendLine(ColumnNames.gvp()).AppendLine(ColumnNames.gvq())
                                   .AppendLine(ColumnNames.gvr()).AppendLine(ColumnNames.gvs()).AppendLine(ColumnNames.gvt())
                                   .AppendLine(ColumnNames.fov())
                                   .AppendLine($@"{ColumnNames.gvu()}{EscapeSqlLiteral(vLoader.Target.GetHeader().GetUpdateTime())}{ColumnNames.fhf()}")
                                   .AppendLine($@"{ColumnNames.gvv()}{EscapeSqlLiteral(vLoader.Target.GetHeader().cya())}{ColumnNames.fhf()}")
                                   .AppendLine($@"{ColumnNames.gvw()}{EscapeSqlLiteral(vLoader.Target.GetHeader().cxz())}{ColumnNames.fhf()}")
                                   .AppendLine($@"{ColumnNames.gvx()}{EscapeSqlLiteral(vLoader.Target.GetHeader().cxy())}{ColumnNames.fhf()}")
                                   .AppendLine(ColumnNames.gvy()).ToString();

                        // This is the last query, and ReadLinesAsync consumes its rows.
                        await this.ExecuteWithRetryAsync(vSql, vCn, null, null, vLoader.ReadLinesAsync, 0);
                    }
                }
            }
            catch (Exception e)
            {
                // string.Format inserts the exception's full text, including its stack trace, into
                // the ColumnNames.frg() template. The same call is used in GetBranchConfigId.
                Logger.Write(string.Format(ColumnNames.frg(), e), Logger.LogLevel.Error, false);
                // A bare throw keeps the original stack trace, so callers see where the failure
                // really happened. No partial result is returned after an error.
                throw;
            }

            // This line is reached only when every executed query finished without an exception.
            return vLoader.Target;
        }

        #region BranchConfig

        /// <summary>
        /// Runs a fixed sequence of queries whose rows are handled by loaders on
        /// CallbackCache.Instance. The method returns nothing, so its whole effect is what those
        /// loaders keep. Shop code, POS number and van code are read from AppState.SchemaNames
        /// again for each query that uses them.
        /// </summary>
        public async Task GetBranchConfigId()
        {
            try
            {
                using (var vCn = new FbConnection(this.connectionString))
                {
                    await vCn.OpenAsync();

                    // This is the only unconditional query filtered by both shop code and POS
                    // number.
                    var vSql = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.fos())
                                  .AppendLine(ColumnNames.fot()).AppendLine(ColumnNames.fou()).AppendLine(ColumnNames.fov())
                                  .AppendLine($@"{ColumnNames.fow()}{EscapeSqlLiteral(AppState.SchemaNames.GetShopCode())}{ColumnNames.fhf()}")
                                  .AppendLine($@"{ColumnNames.fox()}{EscapeSqlLiteral(AppState.SchemaNames.GetPosNo())}{ColumnNames.fhf()}")
                                  .AppendLine(ColumnNames.foy()).ToString();

                    // Rows go to LoadIndexedValuesAsync, and the later queries reuse the same open
                    // connection.
                    await this.ExecuteWithRetryAsync(vSql, vCn, null, null, CallbackCache.Instance.LoadIndexedValuesAsync, 0);

                    vSql = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.foz())
                               .AppendLine(ColumnNames.fpa()).AppendLine(ColumnNames.fpb()).AppendLine(ColumnNames.fov())
                               .AppendLine($@"{ColumnNames.fpc()}{EscapeSqlLiteral(AppState.SchemaNames.GetShopCode())}{ColumnNames.fhf()}")
                               .AppendLine(ColumnNames.fpd()).ToString();

                    // This query is filtered by shop code alone and is handled by
                    // LoadSecondIndexedValuesAsync.
                    await this.ExecuteWithRetryAsync(vSql, vCn, null, null, CallbackCache.Instance.LoadSecondIndexedValuesAsync, 0);

                    vSql = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.fpe())
                               .AppendLine(ColumnNames.fpf()).AppendLine(ColumnNames.fpg()).AppendLine(ColumnNames.fph())
                               .AppendLine(ColumnNames.fpi()).AppendLine(ColumnNames.fpj()).AppendLine(ColumnNames.fpk())
                               .AppendLine(ColumnNames.fpl()).AppendLine(ColumnNames.fpm()).AppendLine(ColumnNames.fpn())
                               .AppendLine(ColumnNames.fov())
                               .AppendLine($@"{ColumnNames.fpo()}{EscapeSqlLiteral(AppState.SchemaNames.GetShopCode())}{ColumnNames.fhf()}")
                               .ToString();

                    // LoadSettingsAsync takes these rows. This and the next query run before
                    // Settings() is inspected below.
                    await this.ExecuteWithRetryAsync(vSql, vCn, null, null, CallbackCache.Instance.LoadSettingsAsync, 0);

                    vSql = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.fpp())
                               .AppendLine(ColumnNames.fpq()).AppendLine(ColumnNames.fpr()).AppendLine(ColumnNames.fps())
                               .AppendLine(ColumnNames.fpt()).AppendLine(ColumnNames.fov())
                               .AppendLine($@"{ColumnNames.fpu()}{EscapeSqlLiteral(AppState.SchemaNames.GetShopCode())}{ColumnNames.fhf()}")
                               .ToString();

                    // ReadColumnRecordAsync handles the rows, and it runs regardless of the
                    // settings check that follows.
                    await this.ExecuteWithRetryAsync(vSql, vCn, null, null, CallbackCache.Instance.ReadColumnRecordAsync, 0);

                    // The query inside runs when entry 114 of AppState.SchemaNames.Settings()
                    // equals ColumnNames.fat(). It also runs when the lookup returns null, because
                    // ?? swaps null for that same value before the comparison. Any other value in
                    // entry 114 skips it.
                    if ((LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 114) ?? ColumnNames.fat()) == ColumnNames.fat())
                    {
                        vSql = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.fpw())
                                   .AppendLine(ColumnNames.fpx()).AppendLine(ColumnNames.fov())
                                   .AppendLine($@"{ColumnNames.fpy()}{EscapeSqlLiteral(AppState.SchemaNames.GetShopCode())}{ColumnNames.fhf()}")
                                   .AppendLine($@"{ColumnNames.gvz()}{EscapeSqlLiteral(AppState.SchemaNames.GetPosNo())}{ColumnNames.fhf()}")
                                   .AppendLine(ColumnNames.fpz()).ToString();

                        // LoadCurrentKeyAsync is only ever called through this branch. If the
                        // condition fails, this method leaves whatever that loader held before
                        // untouched.
                        await this.ExecuteWithRetryAsync(vSql, vCn, null, null, CallbackCache.Instance.LoadCurrentKeyAsync, 0);
                    }

                    // This query and the next are filtered by van code instead of shop code, and
                    // both end with the fqa and fqb fragments.
                    vSql = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.fqd())
                               .AppendLine(ColumnNames.fqe()).AppendLine(ColumnNames.fqf()).AppendLine(ColumnNames.fov())
                               .AppendLine($@"{ColumnNames.fqg()}{EscapeSqlLiteral(AppState.SchemaNames.GetVanCode())}{ColumnNames.fhf()}")
                               .AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.fqh())
                               .ToString();

                    // Rows go to LoadFirstDictionaryAsync.
                    await this.ExecuteWithRetryAsync(vSql, vCn, null, null, CallbackCache.Instance.LoadFirstDictionaryAsync, 0);

                    vSql = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.fqi())
                               .AppendLine(ColumnNames.fqj()).AppendLine(ColumnNames.fqk()).AppendLine(ColumnNames.fov())
                               .AppendLine($@"{ColumnNames.fql()}{EscapeSqlLiteral(AppState.SchemaNames.GetVanCode())}{ColumnNames.fhf()}")
                               .AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb()).AppendLine(ColumnNames.fqm())
                               .ToString();

                    // ReadPlaceholderAsync takes the rows of the second van-code query.
                    await this.ExecuteWithRetryAsync(vSql, vCn, null, null, CallbackCache.Instance.ReadPlaceholderAsync, 0);

                    vSql = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.fqn())
                               .AppendLine(ColumnNames.fqo()).AppendLine(ColumnNames.fqp()).AppendLine(ColumnNames.fov())
                               .AppendLine($@"{ColumnNames.fqq()}{EscapeSqlLiteral(AppState.SchemaNames.GetShopCode())}{ColumnNames.fhf()}")
                               .ToString();

                    // This shop-code query is read by ReadOverflowAsync.
                    await this.ExecuteWithRetryAsync(vSql, vCn, null, null, CallbackCache.Instance.ReadOverflowAsync, 0);

                    // This query starts with fqr() instead of the foq() fragment used by the
                    // earlier queries.
                    vSql = new StringBuilder().AppendLine(ColumnNames.fqr()).AppendLine(ColumnNames.fqs())
                               .AppendLine(ColumnNames.fqt()).AppendLine(ColumnNames.fov())
                               .AppendLine($@"{ColumnNames.fqu()}{EscapeSqlLiteral(AppState.SchemaNames.GetShopCode())}{ColumnNames.fhf()}")
                               .AppendLine(ColumnNames.fqv()).ToString();

                    // Rows go to ReadExtraAsync.
                    await this.ExecuteWithRetryAsync(vSql, vCn, null, null, CallbackCache.Instance.ReadExtraAsync, 0);

                    // This is the last query. It also starts with fqr() and ends with the same fqa
                    // and fqb fragments as the van-code queries.
                    vSql = new StringBuilder().AppendLine(ColumnNames.fqr()).AppendLine(ColumnNames.fqw())
                               .AppendLine(ColumnNames.fqx()).AppendLine(ColumnNames.fqy()).AppendLine(ColumnNames.fqz())
                               .AppendLine(ColumnNames.fra()).AppendLine(ColumnNames.frb()).AppendLine(ColumnNames.frc())
                               .AppendLine(ColumnNames.frd()).AppendLine(ColumnNames.fov())
                               .AppendLine($@"{ColumnNames.fre()}{EscapeSqlLiteral(AppState.SchemaNames.GetShopCode())}{ColumnNames.fhf()}")
                               .AppendLine(ColumnNames.frf()).AppendLine(ColumnNames.fqa()).AppendLine(ColumnNames.fqb())
                               .AppendLine(ColumnNames.fqc()).ToString();

                    // ReadTailAsync handles the final rows, after which the connection is
                    // disposed.
                    await this.ExecuteWithRetryAsync(vSql, vCn, null, null, CallbackCache.Instance.ReadTailAsync, 0);
                }
            }
            catch (Exception e)
            {
                // Failures are logged with the same template as in GetDocument and then rethrown
                // unchanged.
                Logger.Write(string.Format(ColumnNames.frg(), e), Logger.LogLevel.Error, false);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Turns any value into text with each single quote doubled, which is how a quote is
        /// written inside a quoted SQL literal. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            // Convert.ToString on a null object gives an empty string. The ?. therefore only
            // matters for a non-null value whose ToString returns null, and in that case the
            // result is null.
            return Convert.ToString(value)?.Replace("'", "''");
        }
    }
}
