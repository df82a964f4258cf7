/*
 * Runs Firebird lookups against the database at this.connectionString and returns whatever a small
 * reader object collected. Each public method opens its own connection and builds the SQL text
 * line by line from ColumnNames fragments, with caller values passed through EscapeLiteral. It
 * then hands that text and a reader callback to ExecuteWithRetryAsync. Exceptions are caught and
 * logged rather than rethrown, so callers get the reader's preset defaults on failure.
 * SaveMasterRecordAsync chains up to three statements, each run only when the one before produced
 * zero, and feeds values read by the first into the later ones.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using App.Domain;
using FirebirdSql.Data.FirebirdClient;
using static LANNOVIO._Clients._ZeroMq.OrderSaleAllCallback.OrderSaleAllData;
using ColumnNames = App2.ColumnNames;

namespace App.Records
{
	internal partial class FirebirdSchemaInstaller : FirebirdDataAccess
	{
		/// <summary>
		/// Returns the list that ChangeBillReader.ReadChangeBillsAsync fills for one bill,
		/// identified by shop, sale date, POS and bill number; the int from ExecuteWithRetryAsync
		/// is ignored.
		/// </summary>
		public async Task<List<ChangeBillInfo>> GetChangeBillsAsync(string shopCode, string saleDate, string posNo, string billNo)
		{
			ChangeBillReader changeBillReader = new ChangeBillReader();
			// The list is created before validation, so every return path, including the
			// blank-input and exception paths, hands back a non-null list.
			changeBillReader.ChangeBills = new List<ChangeBillInfo>();
			// If any one of the four keys is null, empty or whitespace, the database is never
			// touched; the logged text carries all four raw values so the blank one shows, and an
			// empty list is returned.
			if (string.IsNullOrWhiteSpace(shopCode) || string.IsNullOrWhiteSpace(saleDate) || string.IsNullOrWhiteSpace(posNo) || string.IsNullOrWhiteSpace(billNo))
			{
				Logger.Write(string.Concat(new string[]
				{
					ColumnNames.fzi(),
					shopCode,
					ColumnNames.fzj(),
					saleDate,
					ColumnNames.fzj(),
					posNo,
					ColumnNames.fzj(),
					billNo,
					ColumnNames.fbx()
				}), Logger.LogLevel.Error, false);
				return changeBillReader.ChangeBills;
			}
			try
			{
				// A fresh connection per call, disposed when the using block ends even if the
				// query throws.
				using (FbConnection fbConnection = new FbConnection(this.connectionString))
				{
					await fbConnection.OpenAsync();
					// Each key value sits between its own fragment and ColumnNames.fhf(), in the
					// order shop, date, POS, bill.
					StringBuilder stringBuilder = new StringBuilder().AppendLine(ColumnNames.fzk()).AppendLine(ColumnNames.fzl()).AppendLine(string.Concat(ColumnNames.fzm(), EscapeLiteral(shopCode), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fzn(), EscapeLiteral(saleDate), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fzo(), EscapeLiteral(posNo), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fzp(), EscapeLiteral(billNo), ColumnNames.fhf())).AppendLine(ColumnNames.fzq()).AppendLine(ColumnNames.fzr());
					await this.ExecuteWithRetryAsync(stringBuilder.ToString(), fbConnection, null, null, new Func<FbDataReader, Task<int>>(changeBillReader.ReadChangeBillsAsync), 0);
				}
			}
			catch (Exception ex)
			{
				// The exception is only logged; the method still returns ChangeBills as the reader
				// left it.
				Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
			}
			return changeBillReader.ChangeBills;
		}

		/// <summary>
		/// Same pattern as GetChangeBillsAsync, but the single result is whatever
		/// ProductCodeReader.ReadProductCodeAsync stores in ProductCode.
		/// </summary>
		public async Task<string> GetDiscountReasonNameAsync(string shopCode, string reasonCode)
		{
			ProductCodeReader productCodeReader = new ProductCodeReader();
			// Preset to string.Empty, so blank input or a failed query returns an empty string.
			productCodeReader.ProductCode = string.Empty;
			if (StringExtensions.IsNullOrWhiteSpace(shopCode) || StringExtensions.IsNullOrWhiteSpace(reasonCode))
			{
				Logger.Write(string.Concat(new string[]
				{
					ColumnNames.gaa(),
					shopCode,
					ColumnNames.fzj(),
					reasonCode,
					ColumnNames.fbx()
				}), Logger.LogLevel.Error, false);
				return productCodeReader.ProductCode;
			}
			try
			{
				using (FbConnection fbConnection = new FbConnection(this.connectionString))
				{
					await fbConnection.OpenAsync();
					StringBuilder stringBuilder = new StringBuilder().AppendLine(ColumnNames.gab()).AppendLine(ColumnNames.gac()).AppendLine(string.Concat(ColumnNames.fzm(), EscapeLiteral(shopCode), ColumnNames.fhf())).AppendLine(ColumnNames.gad()).AppendLine(ColumnNames.gae()).AppendLine(string.Concat(ColumnNames.gaf(), EscapeLiteral(reasonCode), ColumnNames.fhf()));
					await this.ExecuteWithRetryAsync(stringBuilder.ToString(), fbConnection, null, null, new Func<FbDataReader, Task<int>>(productCodeReader.ReadProductCodeAsync), 0);
				}
			}
			catch (Exception ex)
			{
				Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
			}
			return productCodeReader.ProductCode;
		}

		/// <summary>
		/// Unlike the two methods above, there is no blank-input check, so empty shopCode or posNo
		/// values go straight into the query.
		/// </summary>
		public async Task<bool> HasMatchingRowsAsync(string shopCode, string posNo)
		{
			FlagReader flagReader = new FlagReader();
			// Defaults to false, so a connection or query failure reports false, the same as
			// finding no rows.
			flagReader.HasRows = false;
			try
			{
				using (FbConnection fbConnection = new FbConnection(this.connectionString))
				{
					await fbConnection.OpenAsync();
					StringBuilder stringBuilder = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.fwy()).AppendLine(ColumnNames.fpx()).AppendLine(ColumnNames.fov()).AppendLine(string.Concat(ColumnNames.fwz(), EscapeLiteral(shopCode), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fxa(), EscapeLiteral(posNo), ColumnNames.fhf())).AppendLine(ColumnNames.fxb());
					await this.ExecuteWithRetryAsync(stringBuilder.ToString(), fbConnection, null, null, new Func<FbDataReader, Task<int>>(flagReader.ReadFlagAsync), 0);
				}
			}
			catch (Exception ex)
			{
				Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
			}
			return flagReader.HasRows;
		}

		/// <summary>
		/// The key is stored on the reader first and the SQL reads it back from ProductKey, so the
		/// query and the reader work with the same value.
		/// </summary>
		public async Task<string> GetProductTypeAsync(string key, string status, string notes)
		{
			ProductTypeReader productTypeReader = new ProductTypeReader();
			productTypeReader.ProductKey = key;
			// Default result, returned when the query fails or the reader sets nothing.
			productTypeReader.ProductType = ColumnNames.ems();
			try
			{
				using (FbConnection fbConnection = new FbConnection(this.connectionString))
				{
					await fbConnection.OpenAsync();
					// The shop code comes from AppState.SchemaNames.GetShopCode(), not from a
					// parameter. The status clause is added only when status differs from
					// ColumnNames.fjc(), and the notes clause only when notes is non-empty;
					// otherwise ColumnNames.ems() is appended. For example, with status equal to
					// fjc() and notes null, both optional lines become ColumnNames.ems().
					StringBuilder stringBuilder = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.fzs()).AppendLine(ColumnNames.fzt()).AppendLine(ColumnNames.fzu()).AppendLine(ColumnNames.fqt()).AppendLine(ColumnNames.fov()).AppendLine(string.Concat(ColumnNames.fzv(), AppState.SchemaNames.GetShopCode(), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fzw(), EscapeLiteral(productTypeReader.ProductKey), ColumnNames.fhf())).AppendLine(ColumnNames.fzx())
						.AppendLine((status != ColumnNames.fjc()) ? string.Concat(ColumnNames.fzy(), EscapeLiteral(status), ColumnNames.fhf()) : ColumnNames.ems())
						.AppendLine(!StringExtensions.IsNullOrEmpty(notes) ? string.Concat(ColumnNames.fzz(), EscapeLiteral(notes), ColumnNames.fhf()) : ColumnNames.ems());
					await this.ExecuteWithRetryAsync(stringBuilder.ToString(), fbConnection, null, null, new Func<FbDataReader, Task<int>>(productTypeReader.ReadProductTypesAsync), 0);
				}
			}
			catch (Exception ex)
			{
				Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
			}
			return productTypeReader.ProductType;
		}

		public async Task<int> SaveMasterRecordAsync(string shopCode, string externalOrderDate, string externalOrderNo, string externalCode)
		{
			// Code, Barcode and Description are filled by ReadRecordAsync in the first step and
			// then reused as filter values in the second and third steps. If the first step sets
			// nothing, the later steps run with these initial values.
			MasterRecordReader masterRecordReader = new MasterRecordReader();
			// Holds the int from the last statement that completed, and is what the method
			// returns.
			int num = 0;
			masterRecordReader.Code = ColumnNames.ems();
			masterRecordReader.Barcode = ColumnNames.ems();
			masterRecordReader.Description = ColumnNames.ems();
			masterRecordReader.Version = 0;
			try
			{
				using (FbConnection fbConnection = new FbConnection(this.connectionString))
				{
					await fbConnection.OpenAsync();
					StringBuilder stringBuilder = new StringBuilder().AppendLine(ColumnNames.fxg()).AppendLine(ColumnNames.fxh()).AppendLine(ColumnNames.fxi()).AppendLine(ColumnNames.fxj()).AppendLine(ColumnNames.fxk()).AppendLine(ColumnNames.fxl()).AppendLine(ColumnNames.fxm()).AppendLine(ColumnNames.fxn()).AppendLine(ColumnNames.fxo()).AppendLine(ColumnNames.fxp())
						.AppendLine(ColumnNames.fxq())
						.AppendLine(ColumnNames.fxr())
						.AppendLine(ColumnNames.fxs())
						.AppendLine(string.Concat(ColumnNames.fxt(), EscapeLiteral(shopCode), ColumnNames.fhf()))
						.AppendLine(string.Concat(ColumnNames.fxu(), EscapeLiteral(externalOrderDate), ColumnNames.fhf()))
						.AppendLine(string.Concat(ColumnNames.fxv(), EscapeLiteral(externalOrderNo), ColumnNames.fhf()))
						.AppendLine(ColumnNames.fxw())
						.AppendLine(ColumnNames.fqz())
						.AppendLine(ColumnNames.fxx())
						.AppendLine(ColumnNames.frb())
						.AppendLine(ColumnNames.fxy())
						.AppendLine(ColumnNames.fxz())
						.AppendLine(ColumnNames.fya())
						.AppendLine(string.Concat(ColumnNames.fyb(), EscapeLiteral(externalCode), ColumnNames.fhf()))
						.AppendLine(ColumnNames.fqz())
						.AppendLine(ColumnNames.fyc())
						.AppendLine(ColumnNames.frb())
						.AppendLine(ColumnNames.fyd())
						.AppendLine(ColumnNames.fye())
						.AppendLine(ColumnNames.fyf())
						.AppendLine(ColumnNames.fyg())
						.AppendLine(ColumnNames.fqb())
						.AppendLine(ColumnNames.fyh())
						.AppendLine(ColumnNames.fyi());
					// The first statement filters on shop code, external order date, external
					// order number and externalCode, with ColumnNames.fyj() appended as its last
					// line.
					num = await this.ExecuteWithRetryAsync(stringBuilder.AppendLine(ColumnNames.fyj()).ToString(), fbConnection, null, null, new Func<FbDataReader, Task<int>>(masterRecordReader.ReadRecordAsync), 0);
					// The second statement runs only when the first returned 0, using the reader's
					// Code, Barcode and Description, and reads through
					// ReadUntilVersionChangeAsync.
					if (num == 0)
					{
						num = await this.ExecuteWithRetryAsync(new StringBuilder().AppendLine(ColumnNames.fxg()).AppendLine(ColumnNames.fyk()).AppendLine(ColumnNames.fxl()).AppendLine(ColumnNames.fxm()).AppendLine(ColumnNames.fyl()).AppendLine(ColumnNames.fym()).AppendLine(ColumnNames.fyn()).AppendLine(ColumnNames.fyo()).AppendLine(ColumnNames.fyp())
							.AppendLine(ColumnNames.fyq())
							.AppendLine(ColumnNames.fxs())
							.AppendLine(string.Concat(ColumnNames.fyr(), EscapeLiteral(shopCode), ColumnNames.fhf()))
							.AppendLine(string.Concat(ColumnNames.fys(), EscapeLiteral(masterRecordReader.Code), ColumnNames.fhf()))
							.AppendLine(string.Concat(ColumnNames.fyt(), EscapeLiteral(masterRecordReader.Barcode), ColumnNames.fhf()))
							.AppendLine(string.Concat(ColumnNames.fyu(), EscapeLiteral(masterRecordReader.Description), ColumnNames.fhf()))
							.AppendLine(ColumnNames.fyv())
							.AppendLine(ColumnNames.fqz())
							.AppendLine(ColumnNames.fyw())
							.AppendLine(ColumnNames.frb())
							.AppendLine(ColumnNames.fyx())
							.AppendLine(ColumnNames.fyy())
							.AppendLine(ColumnNames.fyz())
							.AppendLine(ColumnNames.fza())
							.ToString(), fbConnection, null, null, new Func<FbDataReader, Task<int>>(masterRecordReader.ReadUntilVersionChangeAsync), 0);
					}
					// The third statement runs only if num is still 0, reading through the shared
					// CallbackCache.Instance.ReadRowsAsync. For example, if the first step returns
					// 0 and the second returns 1, this step is skipped and the method returns 1.
					if (num == 0)
					{
						num = await this.ExecuteWithRetryAsync(new StringBuilder().AppendLine(ColumnNames.fzb()).AppendLine(ColumnNames.fzc()).AppendLine(ColumnNames.fzd()).AppendLine(ColumnNames.fov()).AppendLine(string.Concat(ColumnNames.fze(), EscapeLiteral(shopCode), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fzf(), EscapeLiteral(masterRecordReader.Code), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fzg(), EscapeLiteral(masterRecordReader.Barcode), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fzh(), EscapeLiteral(masterRecordReader.Description), ColumnNames.fhf())).ToString(), fbConnection, null, null, new Func<FbDataReader, Task<int>>(CallbackCache.Instance.ReadRowsAsync), 0);
					}
				}
			}
			catch (Exception ex)
			{
				// A throwing step leaves num unassigned for that step, so the return value is the
				// last completed step's result, for example 0 if the very first query failed.
				Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
			}
			return num;
		}

		/// <summary>
		/// Returns the int that CallbackCache.Instance.ReadRowCountAsync yields through
		/// ExecuteWithRetryAsync for one shop code and table code.
		/// </summary>
		public async Task<int> CountRowsAsync(string shopCode, string tableCode)
		{
			int count = 0;
			try
			{
				using (FbConnection fbConnection = new FbConnection(this.connectionString))
				{
					await fbConnection.OpenAsync();
					StringBuilder stringBuilder = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.fxc()).AppendLine(ColumnNames.fxd()).AppendLine(ColumnNames.fqp()).AppendLine(ColumnNames.fov()).AppendLine(string.Concat(ColumnNames.fqq(), EscapeLiteral(shopCode), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fxe(), EscapeLiteral(tableCode), ColumnNames.fhf())).AppendLine(ColumnNames.fxf());
					count = await this.ExecuteWithRetryAsync(stringBuilder.ToString(), fbConnection, null, null, new Func<FbDataReader, Task<int>>(CallbackCache.Instance.ReadRowCountAsync), 0);
				}
			}
			catch (Exception ex)
			{
				// After a failure, count stays 0, so callers cannot tell an error from an empty
				// result.
				Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
			}
			return count;
		}
	}
}
