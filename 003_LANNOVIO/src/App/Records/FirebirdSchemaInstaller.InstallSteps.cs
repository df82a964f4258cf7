/*
 * Nested helpers of the Firebird schema installer that move data between Firebird queries and
 * in-memory records. Reader helpers walk an FbDataReader row by row, prefix each row's value
 * column and write the result into successive entries of a list held by the shared send context's
 * connection, advancing that context's Step counter once per row. Command helpers fill an
 * FbCommand's named parameters from one record, adding a fixed kind constant and two zero
 * numerics, and their task completes only once every parameter is added. ExceptionStep does both:
 * it keeps a key read from one query and later binds it as a numeric parameter.
 */
using System;
using System.Threading.Tasks;
using FirebirdSql.Data.FirebirdClient;
using a;
using App.Domain;
using Records;

namespace App.Records
{
    internal partial class FirebirdSchemaInstaller : FirebirdDataAccess
    {
        private sealed partial class ReaderHandler
        {
            /// <summary>
            /// For each row, the prefix plus the row's value column becomes the request's raw text,
            /// and the value Request derives from it is stored in the snapshot at position Step.
            /// With a starting Step of 2 and three rows, snapshots 2, 3 and 4 are written and Step
            /// ends at 5. Zero rows write nothing and leave Step unchanged. The return value is 0
            /// in every case.
            /// </summary>
            internal async System.Threading.Tasks.Task<int> ReadRowsAsync(FirebirdSql.Data.FirebirdClient.FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    this.Request.SetRawText(ColumnNames.CodePrefix() + reader[ColumnNames.ValueColumn()].ToString());
                    // The post-increment uses the current Step as the index and then advances it,
                    // so this counter, shared through State, decides where the next row or the
                    // next reader continues.
                    this.State.Sender.Connection.GetSnapshots()[this.State.Step++].SetMeasure01(this.Request.GetValue());
                }
                return 0;
            }
        }

        /// <summary>
        /// Binds one SnapshotRecord to a command, so Record must be set before ExecuteAsync runs.
        /// </summary>
        private sealed class PageCommandRunner
        {
            public SnapshotRecord Record;

            internal async System.Threading.Tasks.Task ExecuteAsync(FirebirdSql.Data.FirebirdClient.FbCommand command)
            {
                // All Add calls run in order inside one Task.Run, and the await returns only after
                // the last one, so the command holds every parameter once the returned task
                // completes.
                await System.Threading.Tasks.Task.Run(() =>
                {
                    command.Parameters.Add(ColumnNames.Parameter01(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Record.GetLabel14();
                    command.Parameters.Add(ColumnNames.Parameter02(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Record.GetLabel11();
                    command.Parameters.Add(ColumnNames.Parameter03(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Record.GetLabel09();
                    command.Parameters.Add(ColumnNames.Parameter04(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Record.GetLabel10();
                    command.Parameters.Add(ColumnNames.Parameter05(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Record.GetLabel12();
                    // Parameter06 gets the fixed snapshot kind from ColumnNames rather than a
                    // record field; the measurement and geometry runners put their own kind
                    // constants in the same slot.
                    command.Parameters.Add(ColumnNames.Parameter06(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = ColumnNames.SnapshotKind();
                    command.Parameters.Add(ColumnNames.Parameter07(), FirebirdSql.Data.FirebirdClient.FbDbType.Numeric).Value = this.Record.GetMeasure01();
                    command.Parameters.Add(ColumnNames.Parameter08(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Record.GetLabel05();
                    command.Parameters.Add(ColumnNames.Parameter09(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Record.GetLabel03();
                    // Parameter10 and Parameter11 are bound to zero rather than to record values.
                    command.Parameters.Add(ColumnNames.Parameter10(), FirebirdSql.Data.FirebirdClient.FbDbType.Numeric).Value = 0.0;
                    command.Parameters.Add(ColumnNames.Parameter11(), FirebirdSql.Data.FirebirdClient.FbDbType.Numeric).Value = 0.0;
                });
            }
        }

        /// <summary>
        /// Two-phase helper: ReadPageAsync captures Key from a query and ExecutePageAsync later
        /// binds it with Page fields, so the read has to finish first or Key keeps its earlier
        /// value.
        /// </summary>
        private sealed class ExceptionStep
        {
            public UserPreferences Page;
            public string Key;
            public SendContext Context;

            internal async System.Threading.Tasks.Task<int> ReadPageAsync(FirebirdSql.Data.FirebirdClient.FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    // Key is overwritten on each row, so after several rows only the last row's
                    // key remains; with no rows Key is left as it was.
                    this.Key = reader[ColumnNames.KeyColumn()].ToString();
                }
                return 0;
            }

            internal async System.Threading.Tasks.Task ExecutePageAsync(FirebirdSql.Data.FirebirdClient.FbCommand command)
            {
                await System.Threading.Tasks.Task.Run(() =>
                {
                    command.Parameters.Add(ColumnNames.Parameter01(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Page.GetText14();
                    command.Parameters.Add(ColumnNames.Parameter02(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Page.GetText12();
                    command.Parameters.Add(ColumnNames.Parameter03(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Page.GetText9();
                    // Key is converted to an integer and bound as Parameter12, a slot the other
                    // runners don't use; this command also leaves out Parameter05 to 07, 10 and
                    // 11.
                    command.Parameters.Add(ColumnNames.Parameter12(), FirebirdSql.Data.FirebirdClient.FbDbType.Numeric).Value = ObjectExtensions.ToInt(this.Key);
                    command.Parameters.Add(ColumnNames.Parameter04(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Page.GetText11();
                    command.Parameters.Add(ColumnNames.Parameter08(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Page.GetText8();
                    // Parameter09 comes from the connection header code, not from Page.
                    command.Parameters.Add(ColumnNames.Parameter09(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Context.Sender.Connection.GetHeader().GetCode();
                });
            }
        }

        private sealed class IndexStep
        {
            public LabelRecord Writer;
            public SendContext Context;

            /// <summary>
            /// Like the snapshot reader, but the prefixed text is kept unparsed: it goes to
            /// Writer.Text06 and is copied to the measurement at position Step, so after the loop
            /// Writer.Text06 holds the last row's text.
            /// </summary>
            internal async System.Threading.Tasks.Task<int> LoadLinesAsync(FirebirdSql.Data.FirebirdClient.FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    this.Writer.Text06 = ColumnNames.LineCodePrefix() + reader[ColumnNames.ValueColumn()].ToString();
                    this.Context.Sender.Connection.GetMeasurements()[this.Context.Step++].SetTextValue01(this.Writer.Text06);
                }
                return 0;
            }
        }

        /// <summary>
        /// Same eleven-parameter layout as the snapshot runner, filled from a MeasurementRecord2
        /// and tagged with the measurement kind in Parameter06.
        /// </summary>
        private sealed class EntryCommandRunner
        {
            public MeasurementRecord2 Entry;

            internal async System.Threading.Tasks.Task ExecuteAsync(FirebirdSql.Data.FirebirdClient.FbCommand command)
            {
                await System.Threading.Tasks.Task.Run(() =>
                {
                    command.Parameters.Add(ColumnNames.Parameter01(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Entry.TextValue14();
                    command.Parameters.Add(ColumnNames.Parameter02(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Entry.TextValue11();
                    command.Parameters.Add(ColumnNames.Parameter03(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Entry.TextValue08();
                    command.Parameters.Add(ColumnNames.Parameter04(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Entry.TextValue09();
                    command.Parameters.Add(ColumnNames.Parameter05(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Entry.TextValue12();
                    command.Parameters.Add(ColumnNames.Parameter06(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = ColumnNames.MeasurementKind();
                    command.Parameters.Add(ColumnNames.Parameter07(), FirebirdSql.Data.FirebirdClient.FbDbType.Numeric).Value = this.Entry.NumericValue01();
                    command.Parameters.Add(ColumnNames.Parameter08(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Entry.TextValue07();
                    command.Parameters.Add(ColumnNames.Parameter09(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Entry.TextValue03();
                    command.Parameters.Add(ColumnNames.Parameter10(), FirebirdSql.Data.FirebirdClient.FbDbType.Numeric).Value = 0.0;
                    command.Parameters.Add(ColumnNames.Parameter11(), FirebirdSql.Data.FirebirdClient.FbDbType.Numeric).Value = 0.0;
                });
            }
        }

        /// <summary>
        /// Geometry counterpart of the snapshot reader: Source parses the prefixed text, and its
        /// value becomes OriginX of the geometry at position Step before Step advances.
        /// </summary>
        private sealed class PageSourceReader
        {
            public Settings Source;
            public SendContext Context;

            internal async System.Threading.Tasks.Task<int> ReadSourceAsync(FirebirdSql.Data.FirebirdClient.FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    this.Source.SetRawText(ColumnNames.CodePrefix() + reader[ColumnNames.ValueColumn()].ToString());
                    this.Context.Sender.Connection.GetGeometries()[this.Context.Step++].OriginX = this.Source.GetValue();
                }
                return 0;
            }
        }

        /// <summary>
        /// Binds one GeometryRecord with the same eleven parameter names, using OriginX as the
        /// numeric Parameter07 and the geometry kind in Parameter06.
        /// </summary>
        private sealed class DomainStep
        {
            public GeometryRecord Item;

            internal async System.Threading.Tasks.Task ExecuteAsync(FirebirdSql.Data.FirebirdClient.FbCommand command)
            {
                await System.Threading.Tasks.Task.Run(() =>
                {
                    command.Parameters.Add(ColumnNames.Parameter01(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Item.Label14;
                    command.Parameters.Add(ColumnNames.Parameter02(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Item.Label11;
                    command.Parameters.Add(ColumnNames.Parameter03(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Item.Label08;
                    command.Parameters.Add(ColumnNames.Parameter04(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Item.Label09;
                    command.Parameters.Add(ColumnNames.Parameter05(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Item.Label12;
                    command.Parameters.Add(ColumnNames.Parameter06(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = ColumnNames.GeometryKind();
                    command.Parameters.Add(ColumnNames.Parameter07(), FirebirdSql.Data.FirebirdClient.FbDbType.Numeric).Value = this.Item.OriginX;
                    command.Parameters.Add(ColumnNames.Parameter08(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Item.Label07;
                    command.Parameters.Add(ColumnNames.Parameter09(), FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = this.Item.Label04;
                    command.Parameters.Add(ColumnNames.Parameter10(), FirebirdSql.Data.FirebirdClient.FbDbType.Numeric).Value = 0.0;
                    command.Parameters.Add(ColumnNames.Parameter11(), FirebirdSql.Data.FirebirdClient.FbDbType.Numeric).Value = 0.0;
                });
            }
        }

        private sealed partial class BindingScope
        {
            public JournalRecord Record;
            /// <summary>
            /// Context is the same SendContext type whose Step and Sender the other helpers use to
            /// reach the connection's lists.
            /// </summary>
            public SendContext Context;
        }
    }
}
