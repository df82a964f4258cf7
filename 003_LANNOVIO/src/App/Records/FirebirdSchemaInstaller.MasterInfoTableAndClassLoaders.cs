/*
 * Fills the master info lists from Firebird query rows: seat tables, three levels of
 * classification codes, TU classes, TU keys and kitchen printer product groups. Each loader is
 * handed a reader, replaces its target list on the shared MasterInfo with a new one, reads rows to
 * the end and returns 0. The TU loaders keep per-key counters and a row counter in their context
 * object, skip the first rows up to TopRankLimit, and then move one item past PageSize to the end
 * of the sorted list. The kitchen printer loader folds rows that share a printer number into one
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
#pragma warning disable 168, 219, 162, 414

namespace App.Records
{
		using App.Domain;
		using FirebirdSql.Data.FirebirdClient;
		using static LANNOVIO._Clients._ZeroMq.MasterInfoResponse;

		internal partial class FirebirdSchemaInstaller : FirebirdDataAccess
		{
		    private sealed partial class LoadContext
		    {
			    /// <summary>
			    /// Assigning a new list first means a second call discards earlier rows instead of
			    /// appending to them. Every column value is stored through ToString, so the items
			    /// hold only text.
			    /// </summary>
			    internal async Task<int> SeatTableInfo(FbDataReader reader)
			    {
				    this.MasterInfo.TABLE = new List<MasterInfoData.TableInfo>();
				    while (await reader.ReadAsync())
				    {
					    var item = new MasterInfoData.TableInfo()
					    {
						    TABLE_GR_CD = reader[App2.ColumnNames.htf()].ToString(),
						    TABLE_GR_NM = reader[App2.ColumnNames.htg()].ToString(),
						    TABLE_CD = reader[App2.ColumnNames.ftw()].ToString(),
						    TABLE_NM = reader[App2.ColumnNames.ftx()].ToString(),
						    USE_YN = reader[App2.ColumnNames.htd()].ToString(),
						    INS_DT = reader[App2.ColumnNames.hrp()].ToString(),
						    UPD_DT = reader[App2.ColumnNames.htv()].ToString(),
						    SEAT_NUM = reader[App2.ColumnNames.huo()].ToString()
					    };
					    this.MasterInfo.TABLE.Add(item);
				    }
				    return 0;
			    }

			    /// <summary>
			    /// Reads top-level classification rows the same way as the seat tables: a fresh
			    /// list, one item per row, text values only.
			    /// </summary>
			    internal async Task<int> ClslmCode(FbDataReader reader)
			    {
				    this.MasterInfo.CLSLMCODE = new List<MasterInfoData.ClslmInfo>();
				    while (await reader.ReadAsync())
				    {
					    var item = new MasterInfoData.ClslmInfo()
					    {
						    LCLS_CD = reader[App2.ColumnNames.htr()].ToString(),
						    LCLS_NM = reader[App2.ColumnNames.hup()].ToString(),
						    USE_YN = reader[App2.ColumnNames.htd()].ToString(),
						    INS_DT = reader[App2.ColumnNames.hrp()].ToString(),
						    UPD_DT = reader[App2.ColumnNames.htv()].ToString()
					    };
					    this.MasterInfo.CLSLMCODE.Add(item);
				    }
				    return 0;
			    }

			    /// <summary>
			    /// Middle-level rows carry their parent's top-level code, so each item can be
			    /// matched back to a CLSLMCODE entry by LCLS_CD.
			    /// </summary>
			    internal async Task<int> ClsmmCode(FbDataReader reader)
			    {
				    this.MasterInfo.CLSMMCODE = new List<MasterInfoData.ClsmmInfo>();
				    while (await reader.ReadAsync())
				    {
					    var item = new MasterInfoData.ClsmmInfo()
					    {
						    LCLS_CD = reader[App2.ColumnNames.htr()].ToString(),
						    MCLS_CD = reader[App2.ColumnNames.hts()].ToString(),
						    MCLS_NM = reader[App2.ColumnNames.huq()].ToString(),
						    USE_YN = reader[App2.ColumnNames.htd()].ToString(),
						    INS_DT = reader[App2.ColumnNames.hrp()].ToString(),
						    UPD_DT = reader[App2.ColumnNames.htv()].ToString()
					    };
					    this.MasterInfo.CLSMMCODE.Add(item);
				    }
				    return 0;
			    }

			    /// <summary>
			    /// Lower-level rows carry both parent codes, so each item links to one CLSMMCODE
			    /// entry by the LCLS_CD and MCLS_CD pair.
			    /// </summary>
			    internal async Task<int> ClssmCode(FbDataReader reader)
			    {
				    this.MasterInfo.CLSSMCODE = new List<MasterInfoData.ClssmInfo>();
				    while (await reader.ReadAsync())
				    {
					    var item = new MasterInfoData.ClssmInfo()
					    {
						    LCLS_CD = reader[App2.ColumnNames.htr()].ToString(),
						    MCLS_CD = reader[App2.ColumnNames.hts()].ToString(),
						    SCLS_CD = reader[App2.ColumnNames.htt()].ToString(),
						    SCLS_NM = reader[App2.ColumnNames.hur()].ToString(),
						    USE_YN = reader[App2.ColumnNames.htd()].ToString(),
						    INS_DT = reader[App2.ColumnNames.hrp()].ToString(),
						    UPD_DT = reader[App2.ColumnNames.htv()].ToString()
					    };
					    this.MasterInfo.CLSSMCODE.Add(item);
				    }
				    return 0;
			    }
		    }

		    /// <summary>
		    /// Holds the counters for one TU class load. GroupCounts and Owner must be set before
		    /// LoadTuClassesAsync runs, because the loop reads both without a null check.
		    /// </summary>
		    private sealed class PageQueryContext
		    {
			    public string CurrentGroupKey;
			    public Dictionary<string, int> GroupCounts;
			    public int RowCount;
			    public int TopRankLimit;
			    public LoadContext Owner;

			    internal async Task<int> LoadTuClassesAsync(FbDataReader reader)
			    {
				    this.Owner.MasterInfo.TUCLSCODE = new List<MasterInfoData.TuclsInfo>();
				    while (await reader.ReadAsync())
				    {
					    // The group key comes from the same column that later fills TU_FG, so RANK
					    // counts rows per flag value.
					    this.CurrentGroupKey = reader[App2.ColumnNames.hub()].ToString();
					    if (!this.GroupCounts.ContainsKey(this.CurrentGroupKey))
					    {
						    // Counting happens before the TopRankLimit test, so rows that are
						    // skipped still raise their group's count.
						    this.GroupCounts[this.CurrentGroupKey] = 1;
					    }
					    else
					    {
						    this.GroupCounts[this.CurrentGroupKey] = this.GroupCounts[this.CurrentGroupKey] + 1;
					    }

					    // The post-increment compares the old count. With TopRankLimit 0, the
					    // first row (0 > 0) is skipped and the second (1 > 0) is kept. A group
					    // whose second row is the first one kept gets a RANK built from 2, not 1.
					    if (this.RowCount++ > this.TopRankLimit)
					    {
						    var item = new MasterInfoData.TuclsInfo()
						    {
							    TU_FG = reader[App2.ColumnNames.hub()].ToString(),
							    TU_CLS_CD = reader[App2.ColumnNames.huc()].ToString(),
							    TU_CLS_NM = reader[App2.ColumnNames.hus()].ToString(),
							    INS_DT = reader[App2.ColumnNames.hrp()].ToString(),
							    UPD_DT = reader[App2.ColumnNames.htv()].ToString(),
							    RANK = string.Format(App2.ColumnNames.euu(), this.GroupCounts[this.CurrentGroupKey])
						    };
						    this.Owner.MasterInfo.TUCLSCODE.Add(item);
					    }
				    }

				    MasterInfoData.TuclsInfo overflowItem = null;
				    // As in the key loader, this runs once after all rows are read. The item at
				    // index PageSize is taken out, the rest is sorted by flag and then class code,
				    // and the item is appended last. If Count is not above PageSize, the list is
				    // only sorted.
				    if (this.Owner.MasterInfo.TUCLSCODE.Count > this.Owner.PageSize)
				    {
					    overflowItem = this.Owner.MasterInfo.TUCLSCODE[this.Owner.PageSize];
					    this.Owner.MasterInfo.TUCLSCODE.RemoveAt(this.Owner.PageSize);
				    }

				    // OrderBy and ThenBy are stable sorts, so items with an equal flag and class
				    // code keep the order in which they were read.
				    this.Owner.MasterInfo.TUCLSCODE = this.Owner.MasterInfo.TUCLSCODE.OrderBy(CallbackCache.Instance.GetTuclsFlag)
					    .ThenBy(CallbackCache.Instance.GetTuclsClassCode)
					    .ToList();
				    if (overflowItem != null)
				    {
					    this.Owner.MasterInfo.TUCLSCODE.Add(overflowItem);
				    }
				    return 0;
			    }
		    }

		    /// <summary>
		    /// Same scheme as PageQueryContext, but rows are counted per flag and class code pair.
		    /// KeyCounts must be set before the call.
		    /// </summary>
		    private sealed class CountQueryContext
		    {
			    public Tuple<string, string> CurrentKey;
			    public Dictionary<Tuple<string, string>, int> KeyCounts;
			    public int RowCount;
			    public int TopRankLimit;
			    public LoadContext Owner;

			    internal async Task<int> LoadTuKeysAsync(FbDataReader reader)
			    {
				    this.Owner.MasterInfo.TUKEYCODE = new List<MasterInfoData.TukeyInfo>();
				    while (await reader.ReadAsync())
				    {
					    // Tuple equality compares the values of both parts, so rows with the same
					    // flag and class code share one counter even though each row makes a new
					    // Tuple.
					    this.CurrentKey = new Tuple<string, string>(reader[App2.ColumnNames.hub()].ToString(), reader[App2.ColumnNames.huc()].ToString());
					    if (!this.KeyCounts.ContainsKey(this.CurrentKey))
					    {
						    this.KeyCounts[this.CurrentKey] = 1;
					    }
					    else
					    {
						    this.KeyCounts[this.CurrentKey] = this.KeyCounts[this.CurrentKey] + 1;
					    }

					    // As in the class loader, the old RowCount is compared. The counters are
					    // fields, so reusing the object for a second reader carries the counts
					    // over.
					    if (this.RowCount++ > this.TopRankLimit)
					    {
						    var item = new MasterInfoData.TukeyInfo()
						    {
							    TU_FG = reader[App2.ColumnNames.hub()].ToString(),
							    TU_CLS_CD = reader[App2.ColumnNames.huc()].ToString(),
							    TU_KEY_CD = reader[App2.ColumnNames.hud()].ToString(),
							    PROD_CD = reader[App2.ColumnNames.hqo()].ToString(),
							    TU_PAGE = reader[App2.ColumnNames.hue()].ToString(),
							    INS_DT = reader[App2.ColumnNames.hrp()].ToString(),
							    UPD_DT = reader[App2.ColumnNames.htv()].ToString(),
							    RANK = string.Format(App2.ColumnNames.euu(), this.KeyCounts[this.CurrentKey])
						    };
						    this.Owner.MasterInfo.TUKEYCODE.Add(item);
					    }
				    }

				    MasterInfoData.TukeyInfo overflowItem = null;
				    // The item is moved and the list sorted only once, after all rows are read.
				    if (this.Owner.MasterInfo.TUKEYCODE.Count > this.Owner.PageSize)
				    {
					    // Example: with PageSize 3 and five items, the fourth item (index 3) is
					    // taken out, the other four are sorted, and it is appended as the fifth.
					    overflowItem = this.Owner.MasterInfo.TUKEYCODE[this.Owner.PageSize];
					    this.Owner.MasterInfo.TUKEYCODE.RemoveAt(this.Owner.PageSize);
				    }

				    // The sort has three keys: flag, class code and key code. Within one class,
				    // keys come out ordered by key code.
				    this.Owner.MasterInfo.TUKEYCODE = this.Owner.MasterInfo.TUKEYCODE.OrderBy(CallbackCache.Instance.GetTukeyFlag)
					    .ThenBy(CallbackCache.Instance.GetTukeyClassCode)
					    .ThenBy(CallbackCache.Instance.GetTukeyKeyCode)
					    .ToList();
				    if (overflowItem != null)
				    {
					    this.Owner.MasterInfo.TUKEYCODE.Add(overflowItem);
				    }

				    return 0;
			    }
		    }

		    /// <summary>
		    /// Groups kitchen printer rows so that each printer number holds the list of product
		    /// codes sent to it.
		    /// </summary>
		    private sealed class TableQueryContext
		    {
			    public MasterInfoData.KitchenPrint CurrentPrint;
			    public LoadContext Owner;

			    internal async Task<int> LoadKitchenPrintsAsync(FbDataReader reader)
			    {
				    this.Owner.MasterInfo.KITCHEN_PRT = new List<MasterInfoData.KitchenPrint>();
				    while (await reader.ReadAsync())
				    {
					    // Find scans the whole list for each row, so the time grows with the
					    // number of rows times the number of printers. The list keeps printers in
					    // the order they first appear.
					    this.CurrentPrint = this.Owner.MasterInfo.KITCHEN_PRT.Find(kp => kp.PRT_NO.Equals(reader[App2.ColumnNames.fvt()]));
					    if (this.CurrentPrint == null)
					    {
						    // Only the first row for a printer sets USE_YN. Later rows for the
						    // same printer add their product code, and their USE_YN value is not
						    // read.
						    this.CurrentPrint = new MasterInfoData.KitchenPrint()
						    {
							    PRT_NO = reader[App2.ColumnNames.fvt()].ToString(),
							    PROD_CDs = new List<string>() { reader[App2.ColumnNames.hqo()].ToString() },
							    USE_YN = reader[App2.ColumnNames.htd()].ToString()
						    };
						    this.Owner.MasterInfo.KITCHEN_PRT.Add(this.CurrentPrint);
					    }
					    else
					    {
						    this.CurrentPrint.PROD_CDs.Add(reader[App2.ColumnNames.hqo()].ToString());
					    }
				    }
				    return 0;
			    }
		    }

		    private sealed partial class DcReasonListReader
		    {
			    /// <summary>
			    /// Both fields are public and are set from outside. The part of the class shown
			    /// here has no methods that use them.
			    /// </summary>
			    public MasterInfoData.DcReasonInfo ReasonInfo;
			    public LoadContext Context;
		    }
		}
}
