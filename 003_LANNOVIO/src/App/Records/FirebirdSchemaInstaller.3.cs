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
			/// Binds the four lookup values by name. KeyColumn is bound twice, under two different
			/// parameter names, so the query can use the key in two places.
			/// </summary>
			internal async Task AddParametersAsync(FbCommand command)
			{
				await Task.Run(() =>
								{
									command.Parameters.Add(ColumnNames.fub(), FbDbType.VarChar).Value = TableName;
									command.Parameters.Add(ColumnNames.fuc(), FbDbType.VarChar).Value = KeyColumn;
									command.Parameters.Add(ColumnNames.fud(), FbDbType.VarChar).Value = ValueColumn;
									command.Parameters.Add(ColumnNames.fue(), FbDbType.VarChar).Value = KeyColumn;
								});
			}

			/// <summary>
			/// Each row replaces Settings with a new Invoice, so only the last row's header, title,
			/// code, total and line survive. The method always returns 0, whatever the row count.
			/// </summary>
			internal async Task<int> ReadRecordsAsync(FbDataReader reader)
			{
				while (await reader.ReadAsync())
				{
					var pst = this;
					var header = new RecordSet();
					header.cso(KeyColumn);
					header.csq(reader[ColumnNames.hqp()].ToString());
					// If the lookup has no entry for 114, it falls back to fat(). The ftk() column
					// is read only when the result equals fco(); otherwise the constant fct() is
					// stored.
					header.cru((LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 114) ?? ColumnNames.fat()) == ColumnNames.fco() ? reader[ColumnNames.ftk()].ToString() : ColumnNames.fct());
					header.ctj(reader[ColumnNames.hrv()].ToString());
					header.ctk(reader[ColumnNames.hrw()].ToString());
					header.csn(reader[ColumnNames.hrx()].ToString());
					header.csx(reader[ColumnNames.hry()].ToString());
					header.csz(reader[ColumnNames.hrz()].ToString());
					header.csu(reader[ColumnNames.hsa()].ToString());
					header.csv(reader[ColumnNames.hsb()].ToString());
					header.crx(reader[ColumnNames.hsc()].ToString());
					header.crs(ObjectExtensions.ToDouble(reader[ColumnNames.hsd()]));
					header.crz(ObjectExtensions.ToDouble(reader[ColumnNames.hse()]));
					header.crs(reader[ColumnNames.hsf()].ToString());
					header.crt(ObjectExtensions.ToDouble(reader[ColumnNames.hsg()]));
					header.csm(reader[ColumnNames.hsh()].ToString());
					header.csp(reader[ColumnNames.hsi()].ToString());
					header.crw(reader[ColumnNames.hsj()].ToString());
					header.crz(reader[ColumnNames.hsk()].ToString());
					header.cry(reader[ColumnNames.hsl()].ToString());
					header.csa(reader[ColumnNames.hsm()].ToString());
					header.ctc(reader[ColumnNames.hsn()].ToString());
					pst.Settings = new Invoice();
					pst.Settings.Header(header);
					pst.Settings.Title(reader[ColumnNames.hso()].ToString());
					pst.Settings.Code(reader[ColumnNames.hsp()].ToString());
					pst.Settings.Total(ObjectExtensions.ToDouble(reader[ColumnNames.hsq()]));
					// The Lines of the new Invoice get one entry, always under the fixed key
					// ems(). Indexer assignment replaces an existing entry rather than throwing on
					// a duplicate key.
					var dict = pst.Settings.Lines();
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
			/// row writes under the same key Filter, so the last row's limits win.
			/// </summary>
			internal async Task<int> ReadDictionaryAsync(FbDataReader reader)
			{
				while (await reader.ReadAsync())
				{
					var dict = Settings.Lines();
					var key = Filter;
					var value = new Invoice.LineItem();
					value.SalePrice(ObjectExtensions.ToDouble(reader[ColumnNames.hsr()]));
					value.LineAmount(ObjectExtensions.ToDouble(reader[ColumnNames.hqq()]));
					dict[key] = value;
				}
				return 0;
			}

			/// <summary>
			/// Every row overwrites the same header field, so only the last row's value remains.
			/// This needs Settings and its Header to be set first.
			/// </summary>
			internal async Task<int> ReadFieldAsync(FbDataReader reader)
			{
				while (await reader.ReadAsync())
				{
					Settings.Header().csq(reader[ColumnNames.hqy()].ToString());
				}
				return 0;
			}
		}

		/// <summary>
		/// Target must be assigned before any reader method runs. The Read methods append to
		/// Target's lists, and repeated calls add more entries rather than replacing them.
		/// </summary>
		private sealed class ListLoader
		{
			public OperationResult Target;

			/// <summary>
			/// SetHeader is called once per row, so the last row becomes the header. A database
			/// null becomes an empty string through ToString.
			/// </summary>
			internal async Task<int> ReadItemsAsync(FbDataReader reader)
			{
				while (await reader.ReadAsync())
				{
					var pst = this.Target;
					var header = new MixedOptions();
					header.cya(reader[ColumnNames.epa()].ToString());
					header.cxz(reader[ColumnNames.eva()].ToString());
					header.cxy(reader[ColumnNames.eoz()].ToString());
					header.cxx(reader[ColumnNames.hss()].ToString());
					header.cxu(ObjectExtensions.ToInt(reader[ColumnNames.hst()]));
					header.cxw(reader[ColumnNames.hsu()].ToString());
					pst.SetHeader(header);
				}
				return 0;
			}

			/// <summary>
			/// The columns epa, eva, eoz and hss are shared with the other loaders, while each type
			/// adds its own extra columns.
			/// </summary>
			internal async Task<int> ReadFieldsAsync(FbDataReader reader)
			{
				while (await reader.ReadAsync())
				{
					var pst = Target.GetEntries();
					var entry = new LabelOptions();
					entry.cwy(reader[ColumnNames.epa()].ToString());
					entry.cww(reader[ColumnNames.eva()].ToString());
					entry.cwv(reader[ColumnNames.eoz()].ToString());
					entry.cwt(reader[ColumnNames.hss()].ToString());
					entry.cwu(reader[ColumnNames.hsv()].ToString());
					entry.SetOrgApprovalDate(reader[ColumnNames.hsw()].ToString());
					entry.SetOrgApprovalTime(reader[ColumnNames.hsx()].ToString());
					entry.SetOrgApprovalNo(reader[ColumnNames.hsy()].ToString());
					pst.Add(entry);
				}
				return 0;
			}

			internal async Task<int> ReadUnitsAsync(FbDataReader reader)
			{
				while (await reader.ReadAsync())
				{
					var pst = Target.GetItems();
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
					pst.Add(item);
				}
				return 0;
			}

			internal async Task<int> ReadLinesAsync(FbDataReader reader)
			{
				while (await reader.ReadAsync())
				{
					var pst = Target.GetRecords();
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
					pst.Add(record);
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
