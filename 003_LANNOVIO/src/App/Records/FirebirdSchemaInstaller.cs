/*
 * Loads settings and reference data for one shop from a Firebird database into shared AppState
 * when the installer is constructed. The constructor hands the base class a data source chosen by
 * IsRemoteDb(), a host, a fixed port and two account fields decoded from config, and then
 * immediately calls RunSetupScripts. RunSetupScripts opens one connection and runs ten statements
 * in a fixed order. Each statement is built from ColumnNames fragments plus a shop, POS or van
 * code, and each is paired with a CallbackCache method that copies the returned rows into
 * AppState.SchemaNames. TrimListsToCount separately shortens an over-long list property of a
 * MasterInfoData object.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Text;
using a;
using App.Domain;
using FirebirdSql.Data.FirebirdClient;
using LANNOVIO._Clients._ZeroMq;

namespace App.Records
{
    internal partial class FirebirdSchemaInstaller : FirebirdDataAccess
    {
        /// <summary>
        /// The first argument depends on the IsRemoteDb() flag, so the data source is chosen at
        /// construction time. The remaining arguments are read from shared state before the setup
        /// queries run, and port 3050 is fixed.
        /// </summary>
        internal FirebirdSchemaInstaller() : base(AppState.SchemaNames.IsRemoteDb() == true ? ColumnNames.fon() + AppState.SchemaNames.GetShopCode() + ColumnNames.foo() : ColumnNames.fom(), AppState.SchemaNames.GetDbHost(), 3050, Logger.DecodeSetting(AppState.ConfigData.GetDbAccount()[1], ColumnNames.ems(), 0), Logger.DecodeSetting(AppState.ConfigData.GetDbAccount()[2], ColumnNames.ems(), 0), ColumnNames.fop())
        {
            // This runs after the base constructor has received its arguments, so creating the
            // object is what fills AppState. Any failure inside is logged rather than thrown, so
            // the constructor still returns normally.
            RunSetupScripts();
        }

        /// <summary>
        /// Public as well as constructor-called, so it can be run again on an existing instance.
        /// Each rerun writes into the same AppState targets, overwriting values that earlier runs
        /// set.
        /// </summary>
        internal void RunSetupScripts() {
            try
            {
                // All ten statements share this one connection. The using block disposes it even
                // when an exception leaves the block early.
                using (FbConnection connection = new FbConnection(connectionString))
                {
                    connection.Open();

                    // Each block starts a fresh builder. AppendLine ends every fragment with a
                    // newline, so the fragments are joined one per line.
                    var query = new StringBuilder();
                    query.AppendLine(ColumnNames.foq());
                    query.AppendLine(ColumnNames.fos());
                    query.AppendLine(ColumnNames.fot());
                    query.AppendLine(ColumnNames.fou());
                    query.AppendLine(ColumnNames.fov());
                    // The shop code and POS number are placed into the text by string
                    // concatenation, each between its own leading fragment and the shared fhf
                    // fragment.
                    query.AppendLine(ColumnNames.fow() + AppState.SchemaNames.GetShopCode() + ColumnNames.fhf());
                    query.AppendLine(ColumnNames.fox() + AppState.SchemaNames.GetPosNo() + ColumnNames.fhf());
                    query.AppendLine(ColumnNames.foy());
                    // The callback receives the reader for this statement's rows. ExecuteWithRetry
                    // is called the same way for every block, differing only in the text and the
                    // callback.
                    ExecuteWithRetry(query.ToString(), connection, null, null, CallbackCache.Instance.LoadSettingsMap, 0);

                    query = new StringBuilder();
                    query.AppendLine(ColumnNames.foq());
                    query.AppendLine(ColumnNames.foz());
                    query.AppendLine(ColumnNames.fpa());
                    query.AppendLine(ColumnNames.fpb());
                    query.AppendLine(ColumnNames.fov());
                    query.AppendLine(ColumnNames.fpc() + AppState.SchemaNames.GetShopCode() + ColumnNames.fhf());
                    query.AppendLine(ColumnNames.fpd());
                    // LoadOtherMap writes into the same Settings() map, using the same key and
                    // value columns as LoadSettingsMap. Because this block runs second, any key
                    // returned by both statements ends with this statement's value.
                    ExecuteWithRetry(query.ToString(), connection, null, null, CallbackCache.Instance.LoadOtherMap, 0);

                    query = new StringBuilder();
                    query.AppendLine(ColumnNames.foq());
                    query.AppendLine(ColumnNames.fpe());
                    query.AppendLine(ColumnNames.fpf());
                    query.AppendLine(ColumnNames.fpg());
                    query.AppendLine(ColumnNames.fph());
                    query.AppendLine(ColumnNames.fpi());
                    query.AppendLine(ColumnNames.fpj());
                    query.AppendLine(ColumnNames.fpk());
                    query.AppendLine(ColumnNames.fpl());
                    query.AppendLine(ColumnNames.fpm());
                    query.AppendLine(ColumnNames.fpn());
                    query.AppendLine(ColumnNames.fov());
                    query.AppendLine(ColumnNames.fpo() + AppState.SchemaNames.GetShopCode() + ColumnNames.fhf());
                    // LoadMasterRecords sets GetDbHost(), which the constructor reads for its second
                    // base argument. Values loaded here only affect a connection made later.
                    ExecuteWithRetry(query.ToString(), connection, null, null, CallbackCache.Instance.LoadMasterRecords, 0);

                    query = new StringBuilder();
                    query.AppendLine(ColumnNames.foq());
                    query.AppendLine(ColumnNames.fpp());
                    query.AppendLine(ColumnNames.fpq());
                    query.AppendLine(ColumnNames.fpr());
                    query.AppendLine(ColumnNames.fps());
                    query.AppendLine(ColumnNames.fpt());
                    query.AppendLine(ColumnNames.fov());
                    query.AppendLine(ColumnNames.fpu() + AppState.SchemaNames.GetShopCode() + ColumnNames.fhf());
                    // Blocks four to ten pass callbacks whose bodies are not in this file; only
                    // their order of execution is fixed here.
                    ExecuteWithRetry(query.ToString(), connection, null, null, CallbackCache.Instance.ReadColumnRecord, 0);

                    query = new StringBuilder();
                    query.AppendLine(ColumnNames.foq());
                    query.AppendLine(ColumnNames.fpv());
                    query.AppendLine(ColumnNames.fpw());
                    query.AppendLine(ColumnNames.fpx());
                    query.AppendLine(ColumnNames.fov());
                    query.AppendLine(ColumnNames.fpy() + AppState.SchemaNames.GetShopCode() + ColumnNames.fhf());
                    // The fqa and fqb fragments here are repeated unchanged in the van-code blocks
                    // and the final block.
                    query.AppendLine(ColumnNames.fpz());
                    query.AppendLine(ColumnNames.fqa());
                    query.AppendLine(ColumnNames.fqb());
                    query.AppendLine(ColumnNames.fqc());
                    ExecuteWithRetry(query.ToString(), connection, null, null, CallbackCache.Instance.ReadNameList, 0);

                    query = new StringBuilder();
                    query.AppendLine(ColumnNames.foq());
                    query.AppendLine(ColumnNames.fqd());
                    query.AppendLine(ColumnNames.fqe());
                    query.AppendLine(ColumnNames.fqf());
                    query.AppendLine(ColumnNames.fov());
                    // This query and the next one are filtered by GetVanCode() instead of GetShopCode(), unlike
                    // the others.
                    query.AppendLine(ColumnNames.fqg() + AppState.SchemaNames.GetVanCode() + ColumnNames.fhf());
                    query.AppendLine(ColumnNames.fqa());
                    query.AppendLine(ColumnNames.fqb());
                    query.AppendLine(ColumnNames.fqh());
                    ExecuteWithRetry(query.ToString(), connection, null, null, CallbackCache.Instance.LoadFirstDictionary, 0);

                    query = new StringBuilder();
                    query.AppendLine(ColumnNames.foq());
                    query.AppendLine(ColumnNames.fqi());
                    query.AppendLine(ColumnNames.fqj());
                    query.AppendLine(ColumnNames.fqk());
                    query.AppendLine(ColumnNames.fov());
                    query.AppendLine(ColumnNames.fql() + AppState.SchemaNames.GetVanCode() + ColumnNames.fhf());
                    query.AppendLine(ColumnNames.fqa());
                    query.AppendLine(ColumnNames.fqb());
                    query.AppendLine(ColumnNames.fqm());
                    ExecuteWithRetry(query.ToString(), connection, null, null, CallbackCache.Instance.LoadSecondDictionary, 0);

                    query = new StringBuilder();
                    query.AppendLine(ColumnNames.foq());
                    query.AppendLine(ColumnNames.fqn());
                    query.AppendLine(ColumnNames.fqo());
                    query.AppendLine(ColumnNames.fqp());
                    query.AppendLine(ColumnNames.fov());
                    query.AppendLine(ColumnNames.fqq() + AppState.SchemaNames.GetShopCode() + ColumnNames.fhf());
                    ExecuteWithRetry(query.ToString(), connection, null, null, CallbackCache.Instance.LoadThirdDictionary, 0);

                    query = new StringBuilder();
                    // This block and the next begin with fqr, whereas the eight blocks before them
                    // begin with foq.
                    query.AppendLine(ColumnNames.fqr());
                    query.AppendLine(ColumnNames.fqs());
                    query.AppendLine(ColumnNames.fqt());
                    query.AppendLine(ColumnNames.fov());
                    query.AppendLine(ColumnNames.fqu() + AppState.SchemaNames.GetShopCode() + ColumnNames.fhf());
                    query.AppendLine(ColumnNames.fqv());
                    ExecuteWithRetry(query.ToString(), connection, null, null, CallbackCache.Instance.LoadDistinctNames, 0);

                    query = new StringBuilder();
                    query.AppendLine(ColumnNames.fqr());
                    query.AppendLine(ColumnNames.fqw());
                    query.AppendLine(ColumnNames.fqx());
                    query.AppendLine(ColumnNames.fqy());
                    query.AppendLine(ColumnNames.fqz());
                    query.AppendLine(ColumnNames.fra());
                    query.AppendLine(ColumnNames.frb());
                    query.AppendLine(ColumnNames.frc());
                    query.AppendLine(ColumnNames.frd());
                    query.AppendLine(ColumnNames.fov());
                    query.AppendLine(ColumnNames.fre() + AppState.SchemaNames.GetShopCode() + ColumnNames.fhf());
                    query.AppendLine(ColumnNames.frf());
                    query.AppendLine(ColumnNames.fqa());
                    query.AppendLine(ColumnNames.fqb());
                    query.AppendLine(ColumnNames.fqc());
                    ExecuteWithRetry(query.ToString(), connection, null, null, CallbackCache.Instance.ReadDisplayNames, 0);
                }
            }
            catch (Exception exc)
            {
                // A single exception ends the whole sequence. Blocks after the failing one are
                // skipped, while values already written to AppState by earlier callbacks stay in
                // place.
                Logger.Write(String.Format(ColumnNames.frg(), exc), Logger.LogLevel.Error, false);
            }
        }

        /// <summary>
        /// Reads every public instance property through reflection and treats those holding an
        /// IList as candidates. Values that are not lists become null through `as` and are skipped.
        /// Only the first list found longer than maxCount is trimmed, because of the break, and the
        /// method then returns true. If no list exceeds maxCount it returns false. Which list
        /// counts as first depends on the order GetProperties returns, and .NET does not guarantee
        /// that order.
        /// </summary>
        internal bool TrimListsToCount(MasterInfoResponse.MasterInfoData masterInfo, int maxCount) {
            bool trimmed = false;
            IList list = null;
            foreach (PropertyInfo property in masterInfo.GetType().GetProperties())
            {
                list = property.GetValue(masterInfo) as IList;
                if (list != null && list.Count > maxCount)
                {
                    // Elements are removed from the end, so the ones kept do not change position.
                    // For example, with Count 5 and maxCount 3, index 5 removes at 4 and index 4
                    // removes at 3, leaving 3 items.
                    for (int index = list.Count; index > maxCount; index--)
                    {
                        list.RemoveAt(index - 1);
                    }
                    trimmed = true;
                    break;
                }
            }
            return trimmed;
        }

        private sealed partial class CallbackCache
        {
            /// <summary>
            /// CallbackCache keeps no state of its own. A single shared instance is enough to
            /// supply its methods as callbacks to ExecuteWithRetry.
            /// </summary>
            public static readonly CallbackCache Instance = new CallbackCache();

            /// <summary>
            /// These accessors return one field of a TuclsInfo or TukeyInfo unchanged. The flag and
            /// class-code fields are read through separate methods for each type.
            /// </summary>
            internal string GetTuclsFlag(MasterInfoResponse.MasterInfoData.TuclsInfo info) {
                return info.TU_FG;
            }

            internal string GetTuclsClassCode(MasterInfoResponse.MasterInfoData.TuclsInfo info) {
                return info.TU_CLS_CD;
            }

            internal string GetTukeyFlag(MasterInfoResponse.MasterInfoData.TukeyInfo info) {
                return info.TU_FG;
            }

            internal string GetTukeyClassCode(MasterInfoResponse.MasterInfoData.TukeyInfo info) {
                return info.TU_CLS_CD;
            }

            internal string GetTukeyKeyCode(MasterInfoResponse.MasterInfoData.TukeyInfo info) {
                return info.TU_KEY_CD;
            }

            /// <summary>
            /// Reads every row. The key comes from column fsz, converted with
            /// ObjectExtensions.ToInt, and the value comes from column fta as a string. It returns
            /// 0 whatever the row count, and an empty result leaves Settings() unchanged.
            /// </summary>
            internal int LoadSettingsMap(FbDataReader reader) {
                while (reader.Read())
                {
                    AppState.SchemaNames.Settings()[ObjectExtensions.ToInt(reader[ColumnNames.fsz()])] = reader[ColumnNames.fta()].ToString();
                }
                return 0;
            }

            /// <summary>
            /// Works the same way as LoadSettingsMap but writes into Settings(). Duplicate keys are
            /// resolved with the last row winning.
            /// </summary>
            internal int LoadOtherMap(FbDataReader reader) {
                while (reader.Read())
                {
                    AppState.SchemaNames.Settings()[ObjectExtensions.ToInt(reader[ColumnNames.fsz()])] = reader[ColumnNames.fta()].ToString();
                }
                return 0;
            }

            /// <summary>
            /// Each row overwrites all nine values, so with several rows only the last row's values
            /// remain. With no rows nothing is set, and whatever these values held before stays in
            /// place.
            /// </summary>
            internal int LoadMasterRecords(FbDataReader reader) {
                while (reader.Read())
                {
                    AppState.SchemaNames.atm(reader[ColumnNames.ftb()].ToString());
                    AppState.SchemaNames.atr(reader[ColumnNames.ftc()].ToString());
                    AppState.SchemaNames.SetDbHost(reader[ColumnNames.ftd()].ToString());
                    AppState.SchemaNames.SetAddress(reader[ColumnNames.fte()].ToString());
                    AppState.SchemaNames.SetAddressDetail(reader[ColumnNames.ftf()].ToString());
                    AppState.SchemaNames.SetHqShopCode(reader[ColumnNames.ftg()].ToString());
                    AppState.SchemaNames.aua(reader[ColumnNames.fth()].ToString());
                    AppState.SchemaNames.ato(reader[ColumnNames.fti()].ToString());
                    AppState.SchemaNames.atq(reader[ColumnNames.ftj()].ToString());
                }
                return 0;
            }
        }
    }
}
