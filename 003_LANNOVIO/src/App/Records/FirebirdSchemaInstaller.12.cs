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
		public async Task<List<ChangeBillInfo>> GetChangeBillsAsync(string codeFilter, string nameFilter, string typeFilter, string groupFilter)
		{
			ChangeBillReader changeBillReader = new ChangeBillReader();
			changeBillReader.ChangeBills = new List<ChangeBillInfo>();
			if (string.IsNullOrWhiteSpace(codeFilter) || string.IsNullOrWhiteSpace(nameFilter) || string.IsNullOrWhiteSpace(typeFilter) || string.IsNullOrWhiteSpace(groupFilter))
			{
				Logger.Write(string.Concat(new string[]
				{
					ColumnNames.fzi(),
					codeFilter,
					ColumnNames.fzj(),
					nameFilter,
					ColumnNames.fzj(),
					typeFilter,
					ColumnNames.fzj(),
					groupFilter,
					ColumnNames.fbx()
				}), Logger.LogLevel.Error, false);
				return changeBillReader.ChangeBills;
			}
			try
			{
				using (FbConnection fbConnection = new FbConnection(this.connectionString))
				{
					await fbConnection.OpenAsync();
					StringBuilder stringBuilder = new StringBuilder().AppendLine(ColumnNames.fzk()).AppendLine(ColumnNames.fzl()).AppendLine(string.Concat(ColumnNames.fzm(), EscapeLiteral(codeFilter), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fzn(), EscapeLiteral(nameFilter), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fzo(), EscapeLiteral(typeFilter), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fzp(), EscapeLiteral(groupFilter), ColumnNames.fhf())).AppendLine(ColumnNames.fzq()).AppendLine(ColumnNames.fzr());
					await this.ExecuteWithRetryAsync(stringBuilder.ToString(), fbConnection, null, null, new Func<FbDataReader, Task<int>>(changeBillReader.ReadChangeBillsAsync), 0);
				}
			}
			catch (Exception ex)
			{
				Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
			}
			return changeBillReader.ChangeBills;
		}

		public async Task<string> GetProductCodeAsync(string code, string name)
		{
			ProductCodeReader productCodeReader = new ProductCodeReader();
			productCodeReader.ProductCode = string.Empty;
			if (StringExtensions.IsNullOrWhiteSpace(code) || StringExtensions.IsNullOrWhiteSpace(name))
			{
				Logger.Write(string.Concat(new string[]
				{
					ColumnNames.gaa(),
					code,
					ColumnNames.fzj(),
					name,
					ColumnNames.fbx()
				}), Logger.LogLevel.Error, false);
				return productCodeReader.ProductCode;
			}
			try
			{
				using (FbConnection fbConnection = new FbConnection(this.connectionString))
				{
					await fbConnection.OpenAsync();
					StringBuilder stringBuilder = new StringBuilder().AppendLine(ColumnNames.gab()).AppendLine(ColumnNames.gac()).AppendLine(string.Concat(ColumnNames.fzm(), EscapeLiteral(code), ColumnNames.fhf())).AppendLine(ColumnNames.gad()).AppendLine(ColumnNames.gae()).AppendLine(string.Concat(ColumnNames.gaf(), EscapeLiteral(name), ColumnNames.fhf()));
					await this.ExecuteWithRetryAsync(stringBuilder.ToString(), fbConnection, null, null, new Func<FbDataReader, Task<int>>(productCodeReader.ReadProductCodeAsync), 0);
				}
			}
			catch (Exception ex)
			{
				Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
			}
			return productCodeReader.ProductCode;
		}

		public async Task<bool> HasMatchingRowsAsync(string codeFilter, string database)
		{
			FlagReader flagReader = new FlagReader();
			flagReader.HasRows = false;
			try
			{
				using (FbConnection fbConnection = new FbConnection(this.connectionString))
				{
					await fbConnection.OpenAsync();
					StringBuilder stringBuilder = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.fwy()).AppendLine(ColumnNames.fpx()).AppendLine(ColumnNames.fov()).AppendLine(string.Concat(ColumnNames.fwz(), EscapeLiteral(codeFilter), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fxa(), EscapeLiteral(database), ColumnNames.fhf())).AppendLine(ColumnNames.fxb());
					await this.ExecuteWithRetryAsync(stringBuilder.ToString(), fbConnection, null, null, new Func<FbDataReader, Task<int>>(flagReader.ReadFlagAsync), 0);
				}
			}
			catch (Exception ex)
			{
				Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
			}
			return flagReader.HasRows;
		}

		public async Task<string> GetProductTypeAsync(string key, string status, string notes)
		{
			ProductTypeReader productTypeReader = new ProductTypeReader();
			productTypeReader.ProductKey = key;
			productTypeReader.ProductType = ColumnNames.ems();
			try
			{
				using (FbConnection fbConnection = new FbConnection(this.connectionString))
				{
					await fbConnection.OpenAsync();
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

		public async Task<int> SaveMasterRecordAsync(string codeFilter, string nameFilter, string typeFilter, string groupFilter)
		{
			MasterRecordReader masterRecordReader = new MasterRecordReader();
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
						.AppendLine(string.Concat(ColumnNames.fxt(), EscapeLiteral(codeFilter), ColumnNames.fhf()))
						.AppendLine(string.Concat(ColumnNames.fxu(), EscapeLiteral(nameFilter), ColumnNames.fhf()))
						.AppendLine(string.Concat(ColumnNames.fxv(), EscapeLiteral(typeFilter), ColumnNames.fhf()))
						.AppendLine(ColumnNames.fxw())
						.AppendLine(ColumnNames.fqz())
						.AppendLine(ColumnNames.fxx())
						.AppendLine(ColumnNames.frb())
						.AppendLine(ColumnNames.fxy())
						.AppendLine(ColumnNames.fxz())
						.AppendLine(ColumnNames.fya())
						.AppendLine(string.Concat(ColumnNames.fyb(), EscapeLiteral(groupFilter), ColumnNames.fhf()))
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
					num = await this.ExecuteWithRetryAsync(stringBuilder.AppendLine(ColumnNames.fyj()).ToString(), fbConnection, null, null, new Func<FbDataReader, Task<int>>(masterRecordReader.ReadRecordAsync), 0);
					if (num == 0)
					{
						num = await this.ExecuteWithRetryAsync(new StringBuilder().AppendLine(ColumnNames.fxg()).AppendLine(ColumnNames.fyk()).AppendLine(ColumnNames.fxl()).AppendLine(ColumnNames.fxm()).AppendLine(ColumnNames.fyl()).AppendLine(ColumnNames.fym()).AppendLine(ColumnNames.fyn()).AppendLine(ColumnNames.fyo()).AppendLine(ColumnNames.fyp())
							.AppendLine(ColumnNames.fyq())
							.AppendLine(ColumnNames.fxs())
							.AppendLine(string.Concat(ColumnNames.fyr(), EscapeLiteral(codeFilter), ColumnNames.fhf()))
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
					if (num == 0)
					{
						num = await this.ExecuteWithRetryAsync(new StringBuilder().AppendLine(ColumnNames.fzb()).AppendLine(ColumnNames.fzc()).AppendLine(ColumnNames.fzd()).AppendLine(ColumnNames.fov()).AppendLine(string.Concat(ColumnNames.fze(), EscapeLiteral(codeFilter), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fzf(), EscapeLiteral(masterRecordReader.Code), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fzg(), EscapeLiteral(masterRecordReader.Barcode), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fzh(), EscapeLiteral(masterRecordReader.Description), ColumnNames.fhf())).ToString(), fbConnection, null, null, new Func<FbDataReader, Task<int>>(CallbackCache.Instance.ReadRowsAsync), 0);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
			}
			return num;
		}

		public async Task<int> CountRowsAsync(string codeFilter, string nameFilter)
		{
			int count = 0;
			try
			{
				using (FbConnection fbConnection = new FbConnection(this.connectionString))
				{
					await fbConnection.OpenAsync();
					StringBuilder stringBuilder = new StringBuilder().AppendLine(ColumnNames.foq()).AppendLine(ColumnNames.fxc()).AppendLine(ColumnNames.fxd()).AppendLine(ColumnNames.fqp()).AppendLine(ColumnNames.fov()).AppendLine(string.Concat(ColumnNames.fqq(), EscapeLiteral(codeFilter), ColumnNames.fhf())).AppendLine(string.Concat(ColumnNames.fxe(), EscapeLiteral(nameFilter), ColumnNames.fhf())).AppendLine(ColumnNames.fxf());
					count = await this.ExecuteWithRetryAsync(stringBuilder.ToString(), fbConnection, null, null, new Func<FbDataReader, Task<int>>(CallbackCache.Instance.ReadRowCountAsync), 0);
				}
			}
			catch (Exception ex)
			{
				Logger.Write(string.Format(ColumnNames.frg(), ex), Logger.LogLevel.Error, false);
			}
			return count;
		}
	}
}
