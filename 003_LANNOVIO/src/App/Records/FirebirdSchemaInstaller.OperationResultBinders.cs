/*
 * Copies values from domain objects into named Firebird command parameters, with one nested helper
 * per source object and parameter names taken from a.ColumnNames. ReaderBinder binds header fields
 * from an OperationResult. Its ReadRowsAsync then writes a column value back into that header as
 * the bill number and sets HasRecord. ItemBinder and SourceBinder hold a ReaderBinder as Owner and
 * bind the header's bill number as it stands when they run, so calling them after ReadRowsAsync
 * makes them pick up the value read there. SaleContext hands its binding to a fresh
 * MasterParameterBinder that holds the command and the context.
 */
using App.Domain;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Threading.Tasks;
namespace App.Records
{
 internal partial class FirebirdSchemaInstaller : FirebirdDataAccess
 {
  private sealed partial class BindingScope
  {
   /// <summary>
   /// Adds eleven parameters, mostly from Record, inside Task.Run. Awaiting it means the caller
   /// continues only after every parameter has been added to the command.
   /// </summary>
   internal async Task BindAsync(FbCommand command)
   {
    await Task.Run(() =>
    {
     command.Parameters.Add(a.ColumnNames.fub(), FbDbType.VarChar).Value =
      Record.GetTag26();
     command.Parameters.Add(a.ColumnNames.fud(), FbDbType.VarChar).Value =
      Record.GetTag23();
     command.Parameters.Add(a.ColumnNames.fuf(), FbDbType.VarChar).Value =
      Record.GetTag14();
     command.Parameters.Add(a.ColumnNames.fug(), FbDbType.VarChar).Value =
      Record.GetTag20();
     command.Parameters.Add(a.ColumnNames.fuh(), FbDbType.VarChar).Value =
      Record.GetTag24();
     // This value comes from a.ColumnNames.fuq() rather than from Record.
     command.Parameters.Add(a.ColumnNames.fui(), FbDbType.VarChar).Value =
      a.ColumnNames.fuq();
     command.Parameters.Add(a.ColumnNames.fuk(), FbDbType.Numeric).Value =
      Record.GetGauge02();
     command.Parameters.Add(a.ColumnNames.ful(), FbDbType.VarChar).Value =
      Record.GetTag11();
     // Taken from the sender connection's header, not from the record being bound.
     command.Parameters.Add(a.ColumnNames.fum(), FbDbType.VarChar).Value =
      Context.Sender.Connection.GetHeader().GetCode();
     // The last two Numeric parameters are always bound to the double 0.
     command.Parameters.Add(a.ColumnNames.fun(), FbDbType.Numeric).Value =
      0d;
     command.Parameters.Add(a.ColumnNames.fuo(), FbDbType.Numeric).Value =
      0d;
    });
   }
  }

  /// <summary>
  /// Binds query parameters from an OperationResult header and reads the bill number back into that
  /// same header.
  /// </summary>
  private sealed class ReaderBinder
  {
   /// <summary>
   /// Must be set before either method runs, since both dereference its header.
   /// </summary>
   public OperationResult Result;
   /// <summary>
   /// Stays false until ReadRowsAsync sees at least one row; callers use it to tell an empty result
   /// apart.
   /// </summary>
   public bool HasRecord;

   /// <summary>
   /// Adds fourteen parameters. All but fux and fuy come from Result's header, so a null Result
   /// fails inside the task and the fault surfaces at the await.
   /// </summary>
   internal async Task BindParametersAsync(FbCommand command)
   {
    await Task.Run(() =>
    {
     command.Parameters.Add(a.ColumnNames.fub(), FbDbType.VarChar).Value =
      Result.GetHeader().GetShopCode();
     command.Parameters.Add(a.ColumnNames.fud(), FbDbType.VarChar).Value =
      Result.GetHeader().GetPosNo();
     command.Parameters.Add(a.ColumnNames.fug(), FbDbType.VarChar).Value =
      Result.GetHeader().GetSaleDate();
     command.Parameters.Add(a.ColumnNames.fur(), FbDbType.VarChar).Value =
      Result.GetHeader().GetEmployeeNo();
     command.Parameters.Add(a.ColumnNames.fum(), FbDbType.VarChar).Value =
      Result.GetHeader().cxu();
     command.Parameters.Add(a.ColumnNames.fus(), FbDbType.VarChar).Value =
      Result.GetHeader().GetUpdateTime();
     command.Parameters.Add(a.ColumnNames.fut(), FbDbType.VarChar).Value =
      Result.GetHeader().cya();
     command.Parameters.Add(a.ColumnNames.fuu(), FbDbType.VarChar).Value =
      Result.GetHeader().cxz();
     command.Parameters.Add(a.ColumnNames.fuv(), FbDbType.VarChar).Value =
      Result.GetHeader().cxy();
     command.Parameters.Add(a.ColumnNames.fuh(), FbDbType.VarChar).Value =
      Result.GetHeader().GetBusinessNo();
     // The only Numeric parameter in this binder.
     command.Parameters.Add(a.ColumnNames.fuw(), FbDbType.Numeric).Value =
      Result.GetHeader().cxw();
     // fux and fuy both receive the same a.ColumnNames.ems() value.
     command.Parameters.Add(a.ColumnNames.fux(), FbDbType.VarChar).Value =
      a.ColumnNames.ems();
     command.Parameters.Add(a.ColumnNames.fuy(), FbDbType.VarChar).Value =
      a.ColumnNames.ems();
     command.Parameters.Add(a.ColumnNames.fuz(), FbDbType.VarChar).Value =
      Result.GetHeader().cxx();
    });
   }

   /// <summary>
   /// Each row overwrites the header's bill number, so the last row wins: rows "A", "B", "C" leave
   /// "C". With no rows the header and HasRecord stay as they were. The return is always 0, so the
   /// outcome is read from HasRecord and the header.
   /// </summary>
   internal async Task<int> ReadRowsAsync(FbDataReader reader)
   {
    while (await reader.ReadAsync())
    {
     Result.GetHeader().SetBillNo(reader[a.ColumnNames.htk()].ToString());
     HasRecord = true;
    }
    return 0;
   }
  }

  /// <summary>
  /// Binds eighteen parameters for one LabelOptions item, linked to a bill through Owner.
  /// </summary>
  private sealed class ItemBinder
  {
   public LabelOptions Item;
   public ReaderBinder Owner;

   internal async Task BindItemAsync(FbCommand command)
   {
    await Task.Run(() =>
    {
     command.Parameters.Add(a.ColumnNames.fub(), FbDbType.VarChar).Value =
      Item.GetShopCode();
     command.Parameters.Add(a.ColumnNames.fud(), FbDbType.VarChar).Value =
      Item.GetPosNo();
     command.Parameters.Add(a.ColumnNames.fug(), FbDbType.VarChar).Value =
      Item.GetSaleDate();
     // The bill number is read from Owner's header at bind time, so Owner and its Result must be
     // set.
     command.Parameters.Add(a.ColumnNames.fva(), FbDbType.VarChar).Value =
      Owner.Result.GetHeader().GetBillNo();
     command.Parameters.Add(a.ColumnNames.fur(), FbDbType.VarChar).Value =
      Item.GetEmployeeNo();
     command.Parameters.Add(a.ColumnNames.fvb(), FbDbType.VarChar).Value =
      Item.GetCancelFlag();
     command.Parameters.Add(a.ColumnNames.fvc(), FbDbType.VarChar).Value =
      Item.GetApprovalDate();
     command.Parameters.Add(a.ColumnNames.fvd(), FbDbType.VarChar).Value =
      Item.GetApprovalTime();
     command.Parameters.Add(a.ColumnNames.fve(), FbDbType.VarChar).Value =
      Item.GetApprovalNo();
     command.Parameters.Add(a.ColumnNames.fvf(), FbDbType.VarChar).Value =
      Item.GetUpdateTime();
     // Unlike ReaderBinder, which binds cxu() to fum, this binder puts the item's business number
     // in fum.
     command.Parameters.Add(a.ColumnNames.fum(), FbDbType.VarChar).Value =
      Item.GetBusinessNo();
     command.Parameters.Add(a.ColumnNames.fus(), FbDbType.VarChar).Value =
      Item.cwy();
     command.Parameters.Add(a.ColumnNames.fut(), FbDbType.VarChar).Value =
      Item.cww();
     command.Parameters.Add(a.ColumnNames.fuu(), FbDbType.VarChar).Value =
      Item.cwv();
     command.Parameters.Add(a.ColumnNames.fuv(), FbDbType.VarChar).Value =
      Item.cwt();
     command.Parameters.Add(a.ColumnNames.fvg(), FbDbType.VarChar).Value =
      Item.cwu();
     command.Parameters.Add(a.ColumnNames.fvh(), FbDbType.VarChar).Value =
      Item.cwx();
     command.Parameters.Add(a.ColumnNames.fvi(), FbDbType.VarChar).Value =
      Item.cxd();
    });
   }
  }

  /// <summary>
  /// Binds twenty-eight parameters for one TextOptions source. Eleven of them take
  /// a.ColumnNames.ems() instead of a source value.
  /// </summary>
  private sealed class SourceBinder
  {
   public TextOptions Source;
   public ReaderBinder Owner;

   internal async Task BindSourceAsync(FbCommand command)
   {
    await Task.Run(() =>
    {
     command.Parameters.Add(a.ColumnNames.fub(), FbDbType.VarChar).Value =
      Source.GetShopCode();
     command.Parameters.Add(a.ColumnNames.fud(), FbDbType.VarChar).Value =
      Source.GetPosNo();
     command.Parameters.Add(a.ColumnNames.fug(), FbDbType.VarChar).Value =
      Source.GetSaleDate();
     // Same dependency as ItemBinder: the bill number comes from Owner's header as it stands when
     // this runs.
     command.Parameters.Add(a.ColumnNames.fva(), FbDbType.VarChar).Value =
      Owner.Result.GetHeader().GetBillNo();
     command.Parameters.Add(a.ColumnNames.fur(), FbDbType.VarChar).Value =
      Source.GetEmployeeNo();
     command.Parameters.Add(a.ColumnNames.fvb(), FbDbType.VarChar).Value =
      Source.GetCancelFlag();
     command.Parameters.Add(a.ColumnNames.fvj(), FbDbType.VarChar).Value =
      Source.cvp();
     command.Parameters.Add(a.ColumnNames.fvc(), FbDbType.VarChar).Value =
      Source.GetApprovalDate();
     command.Parameters.Add(a.ColumnNames.fvd(), FbDbType.VarChar).Value =
      Source.GetApprovalTime();
     command.Parameters.Add(a.ColumnNames.fve(), FbDbType.VarChar).Value =
      Source.GetApprovalNo();
     command.Parameters.Add(a.ColumnNames.fvf(), FbDbType.VarChar).Value =
      Source.GetUpdateTime();
     // fvk is filled from ems() rather than from Source.
     command.Parameters.Add(a.ColumnNames.fvk(), FbDbType.VarChar).Value =
      a.ColumnNames.ems();
     command.Parameters.Add(a.ColumnNames.fum(), FbDbType.VarChar).Value =
      Source.GetBusinessNo();
     command.Parameters.Add(a.ColumnNames.fus(), FbDbType.VarChar).Value =
      Source.cvg();
     command.Parameters.Add(a.ColumnNames.fut(), FbDbType.VarChar).Value =
      Source.cve();
     command.Parameters.Add(a.ColumnNames.fuu(), FbDbType.VarChar).Value =
      Source.cvd();
     command.Parameters.Add(a.ColumnNames.fuv(), FbDbType.VarChar).Value =
      Source.cvb();
     command.Parameters.Add(a.ColumnNames.fvg(), FbDbType.VarChar).Value =
      Source.cvc();
     command.Parameters.Add(a.ColumnNames.fvh(), FbDbType.VarChar).Value =
      Source.cvf();
     // From here on every parameter except fvn takes ems().
     command.Parameters.Add(a.ColumnNames.fvl(), FbDbType.VarChar).Value =
      a.ColumnNames.ems();
     command.Parameters.Add(a.ColumnNames.fvm(), FbDbType.VarChar).Value =
      a.ColumnNames.ems();
     // The only value in this tail read from the source.
     command.Parameters.Add(a.ColumnNames.fvn(), FbDbType.VarChar).Value =
      Source.cvq();
     command.Parameters.Add(a.ColumnNames.fvo(), FbDbType.VarChar).Value =
      a.ColumnNames.ems();
     command.Parameters.Add(a.ColumnNames.fvi(), FbDbType.VarChar).Value =
      a.ColumnNames.ems();
     command.Parameters.Add(a.ColumnNames.fvp(), FbDbType.VarChar).Value =
      a.ColumnNames.ems();
     command.Parameters.Add(a.ColumnNames.fvq(), FbDbType.VarChar).Value =
      a.ColumnNames.ems();
     command.Parameters.Add(a.ColumnNames.fvr(), FbDbType.VarChar).Value =
      a.ColumnNames.ems();
     command.Parameters.Add(a.ColumnNames.fvs(), FbDbType.VarChar).Value =
      a.ColumnNames.ems();
    });
   }
  }

  /// <summary>
  /// Pairs a Profile with the ReaderBinder that owns the current result; MasterParameterBinder
  /// reaches both through Owner.
  /// </summary>
  private sealed class SaleContext
  {
   public Profile Target;
   public ReaderBinder Owner;

   /// <summary>
   /// Builds a new MasterParameterBinder on each call, so no binder state carries over between
   /// commands. The await keeps the caller from using the command before BindMasterParameters
   /// finishes.
   /// </summary>
   internal async Task BindTargetAsync(FbCommand command)
   {
    var binder = new MasterParameterBinder();
    binder.Owner = this;
    binder.Command = command;
    await Task.Run(() => binder.BindMasterParameters());
   }
  }

  private sealed partial class MasterParameterBinder
  {
   /// <summary>
   /// Set by BindTargetAsync before BindMasterParameters runs.
   /// </summary>
   public FbCommand Command;
   /// <summary>
   /// Gives BindMasterParameters access to the Profile target and, through it, the owning
   /// ReaderBinder.
   /// </summary>
   public SaleContext Owner;
  }
 }
}
