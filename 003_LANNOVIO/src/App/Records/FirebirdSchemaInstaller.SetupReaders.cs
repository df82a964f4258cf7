/*
 * Reads the rows of an already-open FbDataReader and copies column values into the shared
 * AppState.SchemaNames and AppState.ConfigData stores, so the rest of the app reads query results
 * from there rather than from the reader. The methods fall into three groups: record readers that
 * set single fields, dictionary loaders that merge key and value pairs, and list builders that
 * refill lists. Several methods write the same fields, such as the van terminal number and the
 * address, so whichever runs last decides the value. ReadNameList and ReadDisplayNames compare
 * rows with the POS number that ReadColumnRecord stores, so their results depend on call order.
 * Every method returns 0 except ReadRowsAsync, which returns a row count.
 */
using System;
using System.Threading.Tasks;
using a;
using App.Domain;
using FirebirdSql.Data.FirebirdClient;
using LANNOVIO._Clients._ZeroMq;

namespace App.Records
{
    partial class FirebirdSchemaInstaller : FirebirdDataAccess
    {
        private sealed partial class CallbackCache
        {
            #region customSQL
            /// <summary>
            /// Reads rows until the first one whose ftk value equals fct, then stores that row's
            /// ftl, ftq and ftr values and a van name, and stops. If no row matches, nothing in
            /// SchemaNames changes. The result is 0 in both cases, so a caller cannot tell from it
            /// whether a match was found.
            /// </summary>
            internal int ReadColumnRecord(FbDataReader reader)
            {
                while (reader.Read())
                {
                    if (reader[ColumnNames.ftk()].ToString() == ColumnNames.fct())
                    {
                        // The stored POS number is the value that ReadNameList and
                        // ReadDisplayNames later compare each eoz value against.
                        AppState.SchemaNames.SetPosNo(reader[ColumnNames.ftl()].ToString());
                        // The code read by GetVanCode picks the label written through SetVanName; most labels
                        // are reached by two codes (1 or 21, 2 or 20 and so on), while 11 and 15
                        // each have only one.
                        switch (ObjectExtensions.ToInt(AppState.SchemaNames.GetVanCode()))
                        {
                            // Together the cases cover every code from 1 to 28. Any other result
                            // of ToInt, such as 0 or 29, matches no case and leaves the earlier
                            // van name in place.
                            case 1:
                            case 21:
                                AppState.SchemaNames.SetVanName(ColumnNames.fbe());
                                break;
                            case 2:
                            case 20:
                                AppState.SchemaNames.SetVanName(ColumnNames.fbg());
                                break;
                            case 3:
                            case 28:
                                AppState.SchemaNames.SetVanName(ColumnNames.fbf());
                                break;
                            case 4:
                            case 23:
                                AppState.SchemaNames.SetVanName(ColumnNames.ftm());
                                break;
                            case 5:
                            case 18:
                                AppState.SchemaNames.SetVanName(ColumnNames.fbc());
                                break;
                            case 6:
                            case 22:
                                AppState.SchemaNames.SetVanName(ColumnNames.fay());
                                break;
                            case 7:
                            case 25:
                                AppState.SchemaNames.SetVanName(ColumnNames.fbh());
                                break;
                            case 8:
                            case 26:
                                AppState.SchemaNames.SetVanName(ColumnNames.fba());
                                break;
                            case 9:
                            case 27:
                                AppState.SchemaNames.SetVanName(ColumnNames.fbi());
                                break;
                            case 10:
                            case 24:
                                AppState.SchemaNames.SetVanName(ColumnNames.fax());
                                break;
                            case 11:
                                AppState.SchemaNames.SetVanName(ColumnNames.ftn());
                                break;
                            case 12:
                            case 16:
                                AppState.SchemaNames.SetVanName(ColumnNames.faw());
                                break;
                            case 13:
                            case 17:
                                AppState.SchemaNames.SetVanName(ColumnNames.fto());
                                break;
                            case 14:
                            case 19:
                                AppState.SchemaNames.SetVanName(ColumnNames.fbd());
                                break;
                            case 15:
                                AppState.SchemaNames.SetVanName(ColumnNames.ftp());
                                break;

                        }
                        // This value is set after the switch, so it is stored even when the van
                        // code matched no case. LoadCurrentKeyAsync and ReadNameList write the
                        // same field, and whichever of them runs last keeps its value.
                        AppState.SchemaNames.SetVanTerminalNo(reader[ColumnNames.ftq()].ToString());
                        AppState.SchemaNames.SetBizNo(reader[ColumnNames.ftr()].ToString());
                        // This break leaves the while loop, not the switch, which has already
                        // ended. Only the first matching row is used, and any later rows are left
                        // unread in the reader.
                        break;
                    }
                }
                return 0;
            }

            /// <summary>
            /// Copies fts to ftt pairs into the GetCardKeys map without clearing it first; a key that
            /// repeats in the result or is already present is overwritten, so the last row read
            /// wins.
            /// </summary>
            internal int LoadFirstDictionary(FbDataReader reader)
            {
                while (reader.Read())
                {
                    AppState.SchemaNames.GetCardKeys()[reader[ColumnNames.fts()].ToString()] = reader[ColumnNames.ftt()].ToString();
                }
                return 0;
            }

            /// <summary>
            /// Merges ftu to ftv pairs into the GetPayCompanyKeys map without clearing it first, in
            /// the same way as LoadFirstDictionary. A repeated key keeps the value from the last
            /// row read.
            /// </summary>
            internal int LoadSecondDictionary(FbDataReader reader)
            {
                while (reader.Read())
                {
                    AppState.SchemaNames.GetPayCompanyKeys()[reader[ColumnNames.ftu()].ToString()] = reader[ColumnNames.ftv()].ToString();
                }
                return 0;
            }

            /// <summary>
            /// Merges ftw to ftx pairs into the GetTableNames map in place. Keys from earlier loads
            /// stay in the map unless a row overwrites them.
            /// </summary>
            internal int LoadThirdDictionary(FbDataReader reader)
            {
                while (reader.Read())
                {
                    AppState.SchemaNames.GetTableNames()[reader[ColumnNames.ftw()].ToString()] = reader[ColumnNames.ftx()].ToString();
                }
                return 0;
            }

            /// <summary>
            /// Adds each fty value to the GetExternalCodes list only if it is not already there, so the list
            /// keeps first-seen order with no duplicates. Each Contains is a linear scan, so the
            /// cost grows with the square of the number of names.
            /// </summary>
            internal int LoadDistinctNames(FbDataReader reader)
            {
                while (reader.Read())
                {
                    var name = reader[ColumnNames.fty()].ToString();
                    // The check runs against the whole list, including names added by earlier
                    // calls. Reading rows A, B, A into an empty list leaves [A, B].
                    if (!AppState.ConfigData.GetExternalCodes().Contains(name))
                    {
                        AppState.ConfigData.GetExternalCodes().Add(name);
                    }
                }
                return 0;
            }

            /// <summary>
            /// Keys the Settings map by fsz converted with ToInt; the same key read twice keeps the
            /// later fta value. ReadNameList reads entry 114 of this map, so this loader should run
            /// before ReadNameList for that check to see it.
            /// </summary>
            internal async Task<int> LoadSecondIndexedValuesAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    AppState.SchemaNames.Settings()[ObjectExtensions.ToInt(reader[ColumnNames.fsz()])] = reader[ColumnNames.fta()].ToString();
                }
                return 0;
            }

            /// <summary>
            /// Has the same body as LoadSecondIndexedValuesAsync and writes to the same Settings
            /// map. If both run, the later one's value wins for any shared key, including entry 114
            /// that ReadNameList checks.
            /// </summary>
            internal async Task<int> LoadIndexedValuesAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    AppState.SchemaNames.Settings()[ObjectExtensions.ToInt(reader[ColumnNames.fsz()])] = reader[ColumnNames.fta()].ToString();
                }
                return 0;
            }

            /// <summary>
            /// Copies nine columns from each row into SchemaNames. With several rows, every field
            /// ends up holding the last row's value. With no rows, every field keeps its old value.
            /// ReadLastAsync performs the same writes. ReadPlaceholderAsync, ReadExtraAsync,
            /// ReadTailAsync and ReadOverflowAsync each write just one of these fields again.
            /// </summary>
            internal async Task<int> LoadSettingsAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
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

            /// <summary>
            /// Each row overwrites the van terminal number, so after the loop it holds the last
            /// row's ftq value. ReadColumnRecord and ReadNameList also set this field.
            /// </summary>
            internal async Task<int> LoadCurrentKeyAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    AppState.SchemaNames.SetVanTerminalNo(reader[ColumnNames.ftq()].ToString());
                }
                return 0;
            }

            /// <summary>
            /// Async form of LoadFirstDictionary. It merges fts to ftt pairs into GetCardKeys with
            /// the same rule that the last row wins.
            /// </summary>
            internal async Task<int> LoadFirstDictionaryAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    AppState.SchemaNames.GetCardKeys()[reader[ColumnNames.fts()].ToString()] = reader[ColumnNames.ftt()].ToString();
                }
                return 0;
            }

            /// <summary>
            /// Counts the rows the query returns.
            /// </summary>
            internal async Task<int> ReadRowsAsync(FbDataReader reader)
            {
                // An empty result returns 0, the same value the other methods return. A count of 0
                // from this method still means no rows came back.
                int count = 0;
                while (await reader.ReadAsync())
                {
                    count++;
                }
                return count;
            }

            /// <summary>
            /// Writes only the aua field from fth, the same pair that LoadSettingsAsync sets among
            /// its nine. With several rows, the last one wins.
            /// </summary>
            internal async Task<int> ReadPlaceholderAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    AppState.SchemaNames.aua(reader[ColumnNames.fth()].ToString());
                }
                return 0;
            }

            /// <summary>
            /// Writes only the ato field from fti, so it can update that value without rereading
            /// the other columns that LoadSettingsAsync covers.
            /// </summary>
            internal async Task<int> ReadExtraAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    AppState.SchemaNames.ato(reader[ColumnNames.fti()].ToString());
                }
                return 0;
            }

            /// <summary>
            /// Writes only the atq field from ftj. The last row read keeps its value.
            /// </summary>
            internal async Task<int> ReadTailAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    AppState.SchemaNames.atq(reader[ColumnNames.ftj()].ToString());
                }
                return 0;
            }

            /// <summary>
            /// Writes only the address from fte, the same field that LoadSettingsAsync and
            /// ReadLastAsync set. Whichever of them runs last decides the stored address.
            /// </summary>
            internal async Task<int> ReadOverflowAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    AppState.SchemaNames.SetAddress(reader[ColumnNames.fte()].ToString());
                }
                return 0;
            }

            /// <summary>
            /// Has the shape of a Comparison delegate, so it can be passed to List.Sort to order
            /// floors by FLOOR_NO. The comparison is ordinal and character by character, not
            /// numeric. For example, "10" sorts before "9" because '1' is less than '9'. A null
            /// FLOOR_NO sorts before any non-null value.
            /// </summary>
            internal int CompareFloorNumbers(StoreInfoResponse.StoreInfoData.KitchenFloorInfo first, StoreInfoResponse.StoreInfoData.KitchenFloorInfo second)
            {
                return string.Compare(first.FLOOR_NO, second.FLOOR_NO, StringComparison.Ordinal);
            }

            /// <summary>
            /// Rebuilds the GetAllPosNos list from scratch in row order, so the list mirrors only the latest
            /// result.
            /// </summary>
            internal int ReadNameList(FbDataReader reader)
            {
                // The Count check only skips a Clear call that would do nothing. Either way, the
                // list starts empty before the rows are read.
                if (AppState.SchemaNames.GetAllPosNos().Count > 0) AppState.SchemaNames.GetAllPosNos().Clear();
                while (reader.Read())
                {
                    // Every row adds its eoz value, including repeats, so the list has exactly one
                    // entry per row in query order.
                    var name = reader[ColumnNames.eoz()].ToString();
                    AppState.SchemaNames.GetAllPosNos().Add(name);
                    // Entry 114 of Settings counts as fat when it is missing or null. Only then is the
                    // row whose eoz equals the current GetPosNo allowed to update GetVanTerminalNo, which makes this
                    // depend on GetPosNo having been set earlier, for example by ReadColumnRecord.
                    if ((LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 114) ?? ColumnNames.fat()) == ColumnNames.fat()
                        && name == AppState.SchemaNames.GetPosNo()
                        )
                    {
                        // If several rows carry the current POS number, each one overwrites the
                        // field in turn, and the last matching row's ftq value is kept.
                        AppState.SchemaNames.SetVanTerminalNo(reader[ColumnNames.ftq()].ToString());
                    }
                }
                return 0;
            }

            /// <summary>
            /// Makes the same nine writes as LoadSettingsAsync, with the same rule that the last
            /// row wins for every field.
            /// </summary>
            internal async Task<int> ReadLastAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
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

            /// <summary>
            /// Async form of ReadColumnRecord. It uses the same first-match rule on ftk, the same
            /// van-code mapping and the same early exit after the first matching row.
            /// </summary>
            internal async Task<int> ReadColumnRecordAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    if (reader[ColumnNames.ftk()].ToString() == ColumnNames.fct())
                    {
                        AppState.SchemaNames.SetPosNo(reader[ColumnNames.ftl()].ToString());
                        // The switch reads the van code that is already stored, not a column of
                        // this row. GetVanCode therefore has to be set before this call for the
                        // chosen name to reflect it.
                        switch (ObjectExtensions.ToInt(AppState.SchemaNames.GetVanCode()))
                        {
                            case 1:
                            case 21:
                                AppState.SchemaNames.SetVanName(ColumnNames.fbe());
                                break;
                            case 2:
                            case 20:
                                AppState.SchemaNames.SetVanName(ColumnNames.fbg());
                                break;
                            case 3:
                            case 28:
                                AppState.SchemaNames.SetVanName(ColumnNames.fbf());
                                break;
                            case 4:
                            case 23:
                                AppState.SchemaNames.SetVanName(ColumnNames.ftm());
                                break;
                            case 5:
                            case 18:
                                AppState.SchemaNames.SetVanName(ColumnNames.fbc());
                                break;
                            case 6:
                            case 22:
                                AppState.SchemaNames.SetVanName(ColumnNames.fay());
                                break;
                            case 7:
                            case 25:
                                AppState.SchemaNames.SetVanName(ColumnNames.fbh());
                                break;
                            case 8:
                            case 26:
                                AppState.SchemaNames.SetVanName(ColumnNames.fba());
                                break;
                            case 9:
                            case 27:
                                AppState.SchemaNames.SetVanName(ColumnNames.fbi());
                                break;
                            case 10:
                            case 24:
                                AppState.SchemaNames.SetVanName(ColumnNames.fax());
                                break;
                            case 11:
                                AppState.SchemaNames.SetVanName(ColumnNames.ftn());
                                break;
                            case 12:
                            case 16:
                                AppState.SchemaNames.SetVanName(ColumnNames.faw());
                                break;
                            case 13:
                            case 17:
                                AppState.SchemaNames.SetVanName(ColumnNames.fto());
                                break;
                            case 14:
                            case 19:
                                AppState.SchemaNames.SetVanName(ColumnNames.fbd());
                                break;
                            case 15:
                                AppState.SchemaNames.SetVanName(ColumnNames.ftp());
                                break;
                        }
                        AppState.SchemaNames.SetVanTerminalNo(reader[ColumnNames.ftq()].ToString());
                        AppState.SchemaNames.SetBizNo(reader[ColumnNames.ftr()].ToString());
                        // Exits the while loop after the first matching row, so any remaining rows
                        // are not read.
                        break;
                    }
                }
                return 0;
            }

            /// <summary>
            /// Clears and refills the GetDisplayNames list with one entry per row, so the list lines up by
            /// index with the query rows. The row naming the current GetPosNo gets the fixed ftz text
            /// instead of its fua value.
            /// </summary>
            internal int ReadDisplayNames(FbDataReader reader)
            {
                // Works on the list object GetDisplayNames returns and clears it in place, so other holders of
                // that same list see the refill.
                var names = AppState.SchemaNames.GetDisplayNames();
                names.Clear();
                while (reader.Read())
                {
                    // This compares against the POS number that ReadColumnRecord or
                    // ReadColumnRecordAsync stored. If neither has run, no row gets the fixed text
                    // unless GetPosNo already happens to equal an eoz value.
                    if (AppState.SchemaNames.GetPosNo() == reader[ColumnNames.eoz()].ToString())
                    {
                        // For example, rows with eoz values A, B and C and a stored POS number of
                        // B give [fua of A, ftz, fua of C].
                        names.Add(ColumnNames.ftz());
                    }
                    else
                    {
                        names.Add(reader[ColumnNames.fua()].ToString());
                    }
                }
                return 0;
            }
            #endregion
        }
    }
}
