using System;
using System.Threading.Tasks;
using App.Domain;
using FirebirdSql.Data.FirebirdClient;

namespace App.Records
{
    internal partial class FirebirdSchemaInstaller : FirebirdDataAccess
    {
        /// <summary>
        /// Stores an operation result with its entries, items and records in one transaction.
        /// </summary>
        /// <param name="_oResult"></param>
        /// <returns>true when the main record was written and committed</returns>
        public async Task<bool> SaveOperationResultAsync(OperationResult _oResult)
        {
            ReaderBinder _oBinder = new ReaderBinder();
            _oBinder.Result = _oResult;
            _oBinder.HasRecord = false;
            try
            {
                using (FbConnection _oDbConn = new FbConnection(this.connectionString))
                {
                    await _oDbConn.OpenAsync();
                    // The inner catch logs failures inside the transaction and the outer one logs
                    // failures opening the connection. Neither rethrows, so callers only see the
                    // returned flag.
                    try
                    {
                        using (FbTransaction _oDbTransaction = _oDbConn.BeginTransaction())
                        {
                            await this.ExecuteWithRetryAsync(App2.ColumnNames.ResultInsertSql(), _oDbConn, _oDbTransaction,
                                _oBinder.BindParametersAsync, _oBinder.ReadRowsAsync, 0);

                            // The entries, items and records are inserted, and the transaction
                            // committed, only when the main insert left HasRecord true. Otherwise
                            // the using block ends without Commit and nothing from this call is
                            // kept.
                            if (_oBinder.HasRecord)
                            {
                                foreach (LabelOptions _oEntry in _oResult.GetEntries())
                                {
                                    ItemBinder _oItemBinder = new ItemBinder();
                                    _oItemBinder.Owner = _oBinder;
                                    _oItemBinder.Item = _oEntry;
                                    await this.ExecuteWithRetryAsync(App2.ColumnNames.EntryInsertSql(), _oDbConn, _oDbTransaction,
                                        _oItemBinder.BindItemAsync, null, 0);
                                }

                                foreach (TextOptions _oItem in _oResult.GetItems())
                                {
                                    SourceBinder _oSourceBinder = new SourceBinder();
                                    _oSourceBinder.Owner = _oBinder;
                                    _oSourceBinder.Source = _oItem;
                                    await this.ExecuteWithRetryAsync(App2.ColumnNames.ItemInsertSql(), _oDbConn, _oDbTransaction,
                                        _oSourceBinder.BindSourceAsync, null, 0);
                                }

                                foreach (Profile _oRecord in _oResult.GetRecords())
                                {
                                    SaleContext _oSaleContext = new SaleContext();
                                    _oSaleContext.Owner = _oBinder;
                                    _oSaleContext.Target = _oRecord;
                                    await this.ExecuteWithRetryAsync(App2.ColumnNames.RecordInsertSql(), _oDbConn, _oDbTransaction,
                                        _oSaleContext.BindTargetAsync, null, 0);
                                }

                                _oDbTransaction.Commit();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Write(string.Format(App2.ColumnNames.TransactionErrorFormat(), e), Logger.LogLevel.Error, false);
                        _oBinder.HasRecord = false;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write(string.Format(App2.ColumnNames.ConnectionErrorFormat(), e), Logger.LogLevel.Error, false);
            }
            // False after any failure: nothing from this call was committed.
            return _oBinder.HasRecord;
        }


        /// <summary>
        /// Stores report data in one transaction, committed only when rows were written.
        /// </summary>
        /// <param name="_oReport"></param>
        /// <returns>number of records written</returns>
        public async Task<int> SaveReportDataAsync(ReportData _oReport)
        {
            SaleCommands _oCommands = new SaleCommands();
            _oCommands.Product = _oReport;
            _oCommands.RecordCount = 0;
            try
            {
                using (FbConnection _oDbConn = new FbConnection(this.connectionString))
                {
                    await _oDbConn.OpenAsync();
                    try
                    {
                        using (FbTransaction _oDbTransaction = _oDbConn.BeginTransaction())
                        {
                            await this.ExecuteWithRetryAsync(App2.ColumnNames.ReportInsertSql(), _oDbConn, _oDbTransaction,
                                _oCommands.ExecuteAsync, _oCommands.ReadRowsAsync, 0);

                            // With no rows written the transaction is left uncommitted and is
                            // discarded when disposed.
                            if (_oCommands.RecordCount > 0)
                            {
                                _oDbTransaction.Commit();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Write(string.Format(App2.ColumnNames.TransactionErrorFormat(), e), Logger.LogLevel.Error, false);
                        _oCommands.RecordCount = 0;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write(string.Format(App2.ColumnNames.ConnectionErrorFormat(), e), Logger.LogLevel.Error, false);
            }
            // Errors are logged rather than thrown, so a failed save shows up here as zero.
            return _oCommands.RecordCount;
        }
    }
}
