/*
 * Nested helpers of the schema installer that turn Firebird query results into domain objects.
 * OrderCommandRunner binds lookup parameters to a command, then its readers build an Invoice in
 * Settings and add to or amend it. ListLoader fills the header, entries, items and records of the
 * OperationResult in Target, one reader per result set. Each reader walks every row and returns 0
 * whatever the number of rows read.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using FirebirdSql.Data.FirebirdClient;
using App.Domain;
using a;
using LANNOVIO._Clients._ZeroMq;

namespace App.Records
{
    internal partial class FirebirdSchemaInstaller : FirebirdDataAccess
    {
		private sealed partial class OrderCommandRunner
		{
			/// <summary>
			/// Binds the four lookup values by name. PosNo is bound twice, under two different
			/// parameter names, so the query can use the key in two places.
			/// </summary>
			internal async Task AddParametersAsync(FbCommand command)
			{
				// The four parameters are added inside Task.Run, so binding happens on a
				// thread-pool thread and the returned task finishes once all four are on the
				// command.
				await Task.Run(() =>
								{
									command.Parameters.Add(ColumnNames.fub(), FbDbType.VarChar).Value = ShopCode;
									command.Parameters.Add(ColumnNames.fuc(), FbDbType.VarChar).Value = PosNo;
									command.Parameters.Add(ColumnNames.fud(), FbDbType.VarChar).Value = ProductCode;
									command.Parameters.Add(ColumnNames.fue(), FbDbType.VarChar).Value = PosNo;
								});
			}

			/// <summary>
			/// Each row builds a fresh header and Invoice and assigns it to Settings, so after the
			/// loop only the last row's invoice is kept; with no rows Settings is left as it was.
			/// </summary>
			internal async Task<int> ReadRecordsAsync(FbDataReader reader)
			{
				while (await reader.ReadAsync())
				{
					var header = new RecordSet();
					header.SetTextValue23(PosNo);
					header.SetTextValue25(reader[ColumnNames.hqp()].ToString());
					// Column ftk is read only when setting 114, or fat if that setting is absent,
					// equals fco; otherwise the fixed text fct is stored.
					header.SetTextValue03((LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 114) ?? ColumnNames.fat()) == ColumnNames.fco() ? reader[ColumnNames.ftk()].ToString() : ColumnNames.fct());
					header.SetTextValue44(reader[ColumnNames.hrv()].ToString());
					header.SetTextValue45(reader[ColumnNames.hrw()].ToString());
					header.SetTextValue22(reader[ColumnNames.hrx()].ToString());
					header.SetTextValue32(reader[ColumnNames.hry()].ToString());
					header.SetTextValue34(reader[ColumnNames.hrz()].ToString());
					header.SetTextValue29(reader[ColumnNames.hsa()].ToString());
					header.SetTextValue30(reader[ColumnNames.hsb()].ToString());
					header.SetTextValue06(reader[ColumnNames.hsc()].ToString());
					header.SetAmount01(ObjectExtensions.ToDouble(reader[ColumnNames.hsd()]));
					header.SetAmount08(ObjectExtensions.ToDouble(reader[ColumnNames.hse()]));
					header.SetTextValue01(reader[ColumnNames.hsf()].ToString());
					header.SetAmount02(ObjectExtensions.ToDouble(reader[ColumnNames.hsg()]));
					header.SetTextValue21(reader[ColumnNames.hsh()].ToString());
					header.SetTextValue24(reader[ColumnNames.hsi()].ToString());
					header.SetTextValue05(reader[ColumnNames.hsj()].ToString());
					header.SetTextValue08(reader[ColumnNames.hsk()].ToString());
					header.SetTextValue07(reader[ColumnNames.hsl()].ToString());
					header.SetTextValue09(reader[ColumnNames.hsm()].ToString());
					header.SetTextValue37(reader[ColumnNames.hsn()].ToString());
					// Settings is replaced here, which drops any lines that ReadDictionaryAsync
					// added to an earlier invoice.
					Settings = new Invoice();
					Settings.Header(header);
					Settings.Title(reader[ColumnNames.hso()].ToString());
					Settings.Code(reader[ColumnNames.hsp()].ToString());
					Settings.Total(ObjectExtensions.ToDouble(reader[ColumnNames.hsq()]));
					var dict = Settings.Lines();
					// This reader always stores its line under the fixed key ems, so each invoice
					// gets one line from it; ReadDictionaryAsync later adds a line under SdsCode.
					var key = ColumnNames.ems();
					var value = new Invoice.LineItem();
					value.SalePrice(ObjectExtensions.ToDouble(reader[ColumnNames.hsr()]));
					value.LineAmount(ObjectExtensions.ToDouble(reader[ColumnNames.hqq()]));
					dict[key] = value;
				}
				return 0;
			}

			/// <summary>
			/// Settings must already be set, for example by ReadRecordsAsync, or this throws. Every
			/// row writes under the same key SdsCode, so the last row's limits win.
			/// </summary>
			internal async Task<int> ReadDictionaryAsync(FbDataReader reader)
			{
				while (await reader.ReadAsync())
				{
					var dict = Settings.Lines();
					var key = SdsCode;
					var value = new Invoice.LineItem();
					value.SalePrice(ObjectExtensions.ToDouble(reader[ColumnNames.hsr()]));
					value.LineAmount(ObjectExtensions.ToDouble(reader[ColumnNames.hqq()]));
					// Indexer assignment replaces an existing line under the same key rather than
					// adding a second one.
					dict[key] = value;
				}
				return 0;
			}

			internal async Task<int> ReadFieldAsync(FbDataReader reader)
			{
				while (await reader.ReadAsync())
				{
					// Settings must already hold an invoice. This overwrites header text 25, which
					// ReadRecordsAsync set from column hqp, with column hqy, and the last row's
					// value wins.
					Settings.Header().SetTextValue25(reader[ColumnNames.hqy()].ToString());
				}
				return 0;
			}
		}

		/// <summary>
		/// Target must be assigned before any reader runs, since every reader writes into it; each
		/// reader fills a different part of it.
		/// </summary>
		private sealed class ListLoader
		{
			public OperationResult Target;

			internal async Task<int> ReadItemsAsync(FbDataReader reader)
			{
				while (await reader.ReadAsync())
				{
					var result = this.Target;
					var header = new MixedOptions();
					header.cya(reader[ColumnNames.epa()].ToString());
					header.cxz(reader[ColumnNames.eva()].ToString());
					header.cxy(reader[ColumnNames.eoz()].ToString());
					header.cxx(reader[ColumnNames.hss()].ToString());
					// Column hst is the only value here converted with ToInt; all the others are
					// kept as strings.
					header.cxu(ObjectExtensions.ToInt(reader[ColumnNames.hst()]));
					header.cxw(reader[ColumnNames.hsu()].ToString());
					// SetHeader is called once per row, so with several rows the last row's header
					// is the one left in Target.
					result.SetHeader(header);
				}
				return 0;
			}

			internal async Task<int> ReadFieldsAsync(FbDataReader reader)
			{
				while (await reader.ReadAsync())
				{
					// The entries collection is fetched again on each row and one LabelOptions is
					// appended per row, so rows add up instead of replacing each other.
					var entries = Target.GetEntries();
					var entry = new LabelOptions();
					entry.cwy(reader[ColumnNames.epa()].ToString());
					entry.cww(reader[ColumnNames.eva()].ToString());
					entry.cwv(reader[ColumnNames.eoz()].ToString());
					entry.cwt(reader[ColumnNames.hss()].ToString());
					entry.cwu(reader[ColumnNames.hsv()].ToString());
					entry.SetOrgApprovalDate(reader[ColumnNames.hsw()].ToString());
					entry.SetOrgApprovalTime(reader[ColumnNames.hsx()].ToString());
					entry.SetOrgApprovalNo(reader[ColumnNames.hsy()].ToString());
					entries.Add(entry);
				}
				return 0;
			}

			internal async Task<int> ReadUnitsAsync(FbDataReader reader)
			{
				while (await reader.ReadAsync())
				{
					// Reads the same columns as ReadFieldsAsync plus hsz, hta and htb, appending
					// one TextOptions per row to Target's items.
					var items = Target.GetItems();
					var item = new TextOptions();
					item.cvg(reader[ColumnNames.epa()].ToString());
					item.cve(reader[ColumnNames.eva()].ToString());
					item.cvd(reader[ColumnNames.eoz()].ToString());
					item.cvb(reader[ColumnNames.hss()].ToString());
					item.cvc(reader[ColumnNames.hsv()].ToString());
					item.cvf(reader[ColumnNames.hsz()].ToString());
					item.SetOrgApprovalDate(reader[ColumnNames.hsw()].ToString());
					item.SetOrgApprovalTime(reader[ColumnNames.hsx()].ToString());
					item.SetOrgApprovalNo(reader[ColumnNames.hsy()].ToString());
					item.cvp(reader[ColumnNames.hta()].ToString());
					item.cvq(reader[ColumnNames.htb()].ToString());
					items.Add(item);
				}
				return 0;
			}

			internal async Task<int> ReadLinesAsync(FbDataReader reader)
			{
				while (await reader.ReadAsync())
				{
					// Uses the column set of ReadUnitsAsync without hta and htb, appending one
					// Profile per row to Target's records.
					var records = Target.GetRecords();
					var record = new Profile();
					record.Text12(reader[ColumnNames.epa()].ToString());
					record.Text10(reader[ColumnNames.eva()].ToString());
					record.Text09(reader[ColumnNames.eoz()].ToString());
					record.Text07(reader[ColumnNames.hss()].ToString());
					record.Text08(reader[ColumnNames.hsv()].ToString());
					record.Text11(reader[ColumnNames.hsz()].ToString());
					record.Text13(reader[ColumnNames.hsw()].ToString());
					record.Text15(reader[ColumnNames.hsx()].ToString());
					record.Text14(reader[ColumnNames.hsy()].ToString());
					records.Add(record);
				}
				return 0;
			}
		}

		private sealed partial class StoreInfoHolder
		{
			public StoreInfoResponse.StoreInfoData StoreInfo;
		}
	}
}
