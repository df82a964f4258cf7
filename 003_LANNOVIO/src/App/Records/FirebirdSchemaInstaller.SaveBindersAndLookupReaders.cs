/*
 * Binds named VarChar parameters on Firebird commands and reads query rows into small holder
 * objects for the schema installer. Binder classes take values from their owner objects or from
 * shared AppState, while reader classes loop over an FbDataReader and leave results in public
 * fields for the caller to read afterwards. Callers must set the holder fields (Owner, Product,
 * ChangeBills, Version, ProductKey) before calling, because the methods use them directly. The
 * reader methods return an int status of 0 or -1 rather than the data itself.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Domain;
using FirebirdSql.Data.FirebirdClient;
using LANNOVIO._Clients._ZeroMq;

namespace App.Records
{
    internal partial class FirebirdSchemaInstaller : FirebirdDataAccess
    {
        private sealed partial class MasterParameterBinder
        {
            /// <summary>
            /// Each Target getter goes to its own column name, and the getters are not bound in
            /// numeric order. The fva value comes from the bill number in Owner.Owner.Result's
            /// header rather than from Target.
            /// </summary>
            internal void BindMasterParameters()
            {
                Command.Parameters.Add(a.ColumnNames.fub(), FbDbType.VarChar).Value = Owner.Target.Text19();
                Command.Parameters.Add(a.ColumnNames.fud(), FbDbType.VarChar).Value = Owner.Target.Text18();
                Command.Parameters.Add(a.ColumnNames.fug(), FbDbType.VarChar).Value = Owner.Target.Text16();
                Command.Parameters.Add(a.ColumnNames.fva(), FbDbType.VarChar).Value = Owner.Owner.Result.GetHeader().GetBillNo();
                Command.Parameters.Add(a.ColumnNames.fur(), FbDbType.VarChar).Value = Owner.Target.Text17();
                Command.Parameters.Add(a.ColumnNames.fvb(), FbDbType.VarChar).Value = Owner.Target.Text01();
                Command.Parameters.Add(a.ColumnNames.fvc(), FbDbType.VarChar).Value = Owner.Target.Text02();
                Command.Parameters.Add(a.ColumnNames.fvd(), FbDbType.VarChar).Value = Owner.Target.Text03();
                Command.Parameters.Add(a.ColumnNames.fve(), FbDbType.VarChar).Value = Owner.Target.Text04();
                Command.Parameters.Add(a.ColumnNames.fvf(), FbDbType.VarChar).Value = Owner.Target.Text05();
                Command.Parameters.Add(a.ColumnNames.fus(), FbDbType.VarChar).Value = Owner.Target.Text12();
                Command.Parameters.Add(a.ColumnNames.fut(), FbDbType.VarChar).Value = Owner.Target.Text10();
                Command.Parameters.Add(a.ColumnNames.fuu(), FbDbType.VarChar).Value = Owner.Target.Text09();
                Command.Parameters.Add(a.ColumnNames.fuv(), FbDbType.VarChar).Value = Owner.Target.Text07();
                Command.Parameters.Add(a.ColumnNames.fvg(), FbDbType.VarChar).Value = Owner.Target.Text08();
                Command.Parameters.Add(a.ColumnNames.fvh(), FbDbType.VarChar).Value = Owner.Target.Text11();
            }
        }

        private sealed class SaleCommands
        {
            public ReportData Product;
            public int RecordCount;

            /// <summary>
            /// This method only binds the parameters and does not run the command. It runs the
            /// binding on the thread pool and awaits it, so the command holds all six parameters
            /// once the task completes.
            /// </summary>
            internal async Task ExecuteAsync(FbCommand command)
            {
                var binder = new SaleParameterBinder();
                binder.Owner = this;
                binder.Command = command;
                await Task.Run(new Action(binder.BindSaleParameters));
            }

            /// <summary>
            /// Each row overwrites RecordCount and the header's Label2, then logs the new label.
            /// After the loop both hold the last row's values. With no rows they keep their earlier
            /// values, and the method still returns 0.
            /// </summary>
            internal async Task<int> ReadRowsAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    RecordCount = ObjectExtensions.ToInt(reader[a.ColumnNames.htl()]);
                    Product.GetHeader().Label2(reader[a.ColumnNames.htm()].ToString());
                    Logger.Write(a.ColumnNames.htn() + Product.GetHeader().Label2(), Logger.LogLevel.Info, false);
                }
                return 0;
            }
        }

        private sealed class SaleParameterBinder
        {
            public FbCommand Command;
            public SaleCommands Owner;

            internal void BindSaleParameters()
            {
                // The first four values come from AppState.SchemaNames and the last two from
                // Owner.Product's header, so Owner.Product must be set before binding.
                Command.Parameters.Add(a.ColumnNames.fub(), FbDbType.VarChar).Value = AppState.SchemaNames.GetShopCode();
                Command.Parameters.Add(a.ColumnNames.fud(), FbDbType.VarChar).Value = AppState.SchemaNames.GetSaleDate();
                Command.Parameters.Add(a.ColumnNames.fug(), FbDbType.VarChar).Value = AppState.SchemaNames.GetPosNo();
                Command.Parameters.Add(a.ColumnNames.fur(), FbDbType.VarChar).Value = AppState.SchemaNames.GetVanTerminalNo();
                Command.Parameters.Add(a.ColumnNames.fuf(), FbDbType.VarChar).Value = Owner.Product.GetHeader().GetOrderNo();
                Command.Parameters.Add(a.ColumnNames.fuz(), FbDbType.VarChar).Value = Owner.Product.GetHeader().Label4();
            }
        }

        private sealed class ChangeBillReader
        {
            public List<OrderSaleAllCallback.OrderSaleAllData.ChangeBillInfo> ChangeBills;

            /// <summary>
            /// Appends one ChangeBillInfo per row to a list the caller must create. All three
            /// columns are stored as text through ToString.
            /// </summary>
            internal async Task<int> ReadChangeBillsAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    ChangeBills.Add(new OrderSaleAllCallback.OrderSaleAllData.ChangeBillInfo()
                    {
                        PROD_CD = reader[a.ColumnNames.hqo()].ToString(),
                        CHANGE_BILL_NO = reader[a.ColumnNames.hto()].ToString(),
                        PROD_CNT = reader[a.ColumnNames.hqr()].ToString()
                    });
                }
                return 0;
            }
        }

        private sealed class ProductCodeReader
        {
            public string ProductCode;

            /// <summary>
            /// The last row wins, and ProductCode stays unchanged when the reader returns no rows.
            /// </summary>
            internal async Task<int> ReadProductCodeAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    ProductCode = reader[a.ColumnNames.htp()].ToString();
                }
                return 0;
            }
        }

        private sealed class MasterRecordReader
        {
            public string Code;
            public string Barcode;
            public string Description;
            public int Version;

            /// <summary>
            /// Reads only the first row, storing its four columns and returning 0. It returns -1
            /// when there is no row at all. Version is converted with ObjectExtensions.ToInt.
            /// </summary>
            internal async Task<int> ReadRecordAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    Code = reader[a.ColumnNames.eva()].ToString();
                    Barcode = reader[a.ColumnNames.eoz()].ToString();
                    Description = reader[a.ColumnNames.hss()].ToString();
                    Version = ObjectExtensions.ToInt(reader[a.ColumnNames.hqm()]);
                    return 0;
                }
                return -1;
            }

            /// <summary>
            /// Scans the remaining rows and returns 0 at the first one whose hqm value equals the
            /// Version stored earlier. It returns -1 if the reader ends without a match. For
            /// example, with Version 3 and rows of 2 then 3, it returns 0 on the second row.
            /// </summary>
            internal async Task<int> ReadUntilVersionChangeAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    if (ObjectExtensions.ToInt(reader[a.ColumnNames.hqm()]) == Version)
                        return 0;
                }
                return -1;
            }
        }

        private sealed class FlagReader
        {
            public bool HasRows;

            /// <summary>
            /// HasRows becomes true if at least one row exists and is never reset here, so a reused
            /// instance stays true. The method returns -1 in every case, so callers learn the
            /// outcome from HasRows.
            /// </summary>
            internal async Task<int> ReadFlagAsync(FbDataReader reader)
            {
                int result = -1;
                while (await reader.ReadAsync())
                {
                    HasRows = true;
                }
                return result;
            }
        }

        private sealed class ProductTypeReader
        {
            public string ProductKey;
            public string ProductType;

            /// <summary>
            /// For each row, ProductKey is added to the shared external-code list only if the list
            /// lacks it, so this path adds no duplicates. With zero rows, nothing is added and
            /// ProductType is unchanged.
            /// </summary>
            internal async Task<int> ReadProductTypesAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    if (!AppState.ConfigData.GetExternalCodes().Contains(ProductKey))
                    {
                        AppState.ConfigData.GetExternalCodes().Add(ProductKey);
                    }
                    // If the htd column reads the same text as ewf(), ProductType becomes fit();
                    // otherwise it takes the htq column's text. The last row's result is kept.
                    ProductType = reader[a.ColumnNames.htd()].ToString() == a.ColumnNames.ewf() ? a.ColumnNames.fit() : reader[a.ColumnNames.htq()].ToString();
                }
                return 0;
            }
        }

        private sealed partial class LoadContext
        {
            public MasterInfoResponse.MasterInfoData MasterInfo;
            public int PageSize;
        }
    }
}
