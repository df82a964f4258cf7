/*
 * Writes one ReportData into a Firebird database inside a single transaction. It writes value
 * records first, then the measurement row (inserted or updated), payments, optional table QR
 * settings, and then label, entry, settings, geometry, journal, reading, snapshot and preference
 * records. Each statement is SQL text built from ColumnNames fragments and run through
 * ExecuteWithRetryAsync. Its int result is kept in one variable, and every later stage checks it
 * before running. The report reaches every stage through a SendContext whose Sender holds it, and
 * per-record helper objects pass their methods to the executor as callbacks.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using App.Domain;
using FirebirdSql.Data.FirebirdClient;
using Records;
using a;

namespace App.Records
{
    internal partial class FirebirdSchemaInstaller : FirebirdDataAccess
    {
        /// <summary>
        /// Returns the result of the last execution whose value was stored, or 0 when either catch
        /// block ran. Commit happens only when that value is positive at the end, so a caller can
        /// read a positive return as "the transaction was committed". Zero or a negative value
        /// means the statements were left uncommitted. Statements whose results are discarded, such
        /// as the flag commands and the table QR update, never influence the return value.
        /// </summary>
        public async Task<int> InstallAsync(ReportData report)
        {
            // The sender is the root of the chain used everywhere below: context.Sender.Connection
            // is how every stage reads the report, its Measurement, its match collections and its
            // record lists.
            OrderCodeSender sender = new OrderCodeSender();
            // The report passed in becomes the sender's Connection. From here on the method never
            // touches the report parameter directly, only context.Sender.Connection.
            sender.Connection = report;
            // result starts at 1 so the first stage always runs. After that it holds the value of
            // the most recent stored execution, and each stage runs only while it is positive.
            // Example: with no value records the first loop body never executes, result stays 1,
            // and the measurement insert or update still runs.
            int result = 1;

            // The outer try covers creating, opening and disposing the connection. Exceptions
            // thrown while statements are built or executed are handled by the inner try, so only
            // connection-level failures reach the outer catch.
            try
            {
                // A new connection per call, built from connectionString. The using block disposes
                // it on every exit path, including after the inner catch has logged an error.
                using (FbConnection connection = new FbConnection(connectionString))
                {
                    // The connection must be open before BeginTransaction below. If opening
                    // throws, the outer catch logs it with ConnectionErrorFormat and the method
                    // returns 0 without having built any statement.
                    await connection.OpenAsync();

                    // Covers everything from BeginTransaction to Commit. Any exception raised
                    // while building text or executing, including a NullReferenceException from
                    // TrimEnd on a null field, lands in the catch below. There result becomes 0,
                    // and the transaction is disposed without Commit.
                    try
                    {
                        // Every statement in this method shares this one transaction and
                        // connection. Commit is called only once, at the very end, and only if
                        // result is positive. Leaving the using block any other way, whether by a
                        // zero result or by an exception, disposes the transaction without
                        // committing any of the statements issued inside it.
                        using (FbTransaction transaction = connection.BeginTransaction())
                        {
                            // The context is handed to several per-record helpers (IndexStep,
                            // PageSourceReader, ReaderHandler, BindingScope, ExceptionStep). They
                            // all receive this same SendContext, so its Sender and Step values are
                            // shared state across the whole install.
                            SendContext context = new SendContext();
                            // From now on the report is reached as context.Sender.Connection, both
                            // here and inside the helpers that receive the context.
                            context.Sender = sender;
                            // query is rebuilt with a new StringBuilder for every statement. A
                            // builder is never carried over from one statement to the next, so
                            // each query variable holds exactly one complete statement when it is
                            // executed.
                            StringBuilder query = null;
                            // Step starts at 0. It is set back to 0 before the label, settings and
                            // reading loops, whose helpers receive the context, but not before the
                            // journal or preference loops.
                            context.Step = 0;

                            if (result > 0)
                            {
                                // One INSERT per value record. Only a result of exactly 0 breaks
                                // this loop; a negative result lets the next record run. After the
                                // loop, the value from the last record executed decides whether
                                // the measurement stage runs. Example: three records returning 1,
                                // -1, 1 leave result at 1, so the next stage proceeds.
                                foreach (ValueRecord record in context.Sender.Connection.ValueRecords)
                                {
                                    // Checked on every iteration, not once: while the
                                    // measurement's Label49 is null or empty, the ValueSelect
                                    // query is issued again before that record's insert. When
                                    // ValueRecords is empty this check never happens, and every
                                    // later stage uses Label49 exactly as it was on entry.
                                    if (StringExtensions.IsNullOrEmpty(context.Sender.Connection.Measurement.Label49()))
                                    {
                                        // The select text is ValueSelect followed by SelectTail.
                                        // The same SelectTail closes the label, settings and
                                        // reading selects further down, so changing it affects all
                                        // four queries.
                                        query = new StringBuilder().AppendLine(ColumnNames.ValueSelect).AppendLine(ColumnNames.SelectTail);
                                        // SendOrderCodesAsync goes in the fifth argument slot,
                                        // which is where this method passes row readers for its
                                        // select queries; the fourth slot is left null. The sender
                                        // holds the report, so the callback works on the same
                                        // report the rest of the method reads. The select's result
                                        // is overwritten by the insert below and cannot end the
                                        // loop by itself.
                                        result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, context.Sender.SendOrderCodesAsync, 0);
                                    }

                                    // Each value record takes the measurement's current Label49
                                    // into Text08 before its INSERT is built. The stored row
                                    // therefore carries the key as it stands after any select
                                    // above. Text08 is written later in the value list, between
                                    // Text07 and Text09.
                                    record.Text08 = context.Sender.Connection.Measurement.Label49();
                                    // Value INSERT: ValueInsert, the column names, ListEnd, then
                                    // the values, then ListEnd again. SQL pairs VALUES with the
                                    // column list by position, so reordering either list moves
                                    // data into other columns. Only the first value uses
                                    // FirstValue and every later one uses NextValue. Text goes
                                    // through EscapeLiteral followed by ValueEnd. Numbers get no
                                    // prefix or suffix here; string.Format with NumberFormat alone
                                    // shapes them, using the current culture.
                                    query = new StringBuilder()
                                        .AppendLine(ColumnNames.ValueInsert)
                                        .AppendLine(ColumnNames.Column001).AppendLine(ColumnNames.Column002).AppendLine(ColumnNames.Column003).AppendLine(ColumnNames.Column004)
                                        .AppendLine(ColumnNames.Column005).AppendLine(ColumnNames.Column006).AppendLine(ColumnNames.Column007).AppendLine(ColumnNames.Column008)
                                        .AppendLine(ColumnNames.Column009).AppendLine(ColumnNames.Column010).AppendLine(ColumnNames.Column011).AppendLine(ColumnNames.Column012)
                                        .AppendLine(ColumnNames.Column013).AppendLine(ColumnNames.Column014).AppendLine(ColumnNames.Column015).AppendLine(ColumnNames.Column016)
                                        .AppendLine(ColumnNames.Column017).AppendLine(ColumnNames.Column018).AppendLine(ColumnNames.Column019).AppendLine(ColumnNames.Column020)
                                        .AppendLine(ColumnNames.Column021).AppendLine(ColumnNames.Column022).AppendLine(ColumnNames.Column023).AppendLine(ColumnNames.Column024)
                                        .AppendLine(ColumnNames.Column025).AppendLine(ColumnNames.Column026).AppendLine(ColumnNames.Column027).AppendLine(ColumnNames.Column028)
                                        .AppendLine(ColumnNames.Column029).AppendLine(ColumnNames.Column030).AppendLine(ColumnNames.Column031).AppendLine(ColumnNames.Column032)
                                        .AppendLine(ColumnNames.Column033).AppendLine(ColumnNames.Column034).AppendLine(ColumnNames.Column035).AppendLine(ColumnNames.Column036)
                                        .AppendLine(ColumnNames.Column037).AppendLine(ColumnNames.Column038).AppendLine(ColumnNames.Column039).AppendLine(ColumnNames.Column040)
                                        .AppendLine(ColumnNames.Column041).AppendLine(ColumnNames.Column042).AppendLine(ColumnNames.Column043).AppendLine(ColumnNames.Column044)
                                        .AppendLine(ColumnNames.Column045).AppendLine(ColumnNames.Column046).AppendLine(ColumnNames.Column047).AppendLine(ColumnNames.Column048)
                                        .AppendLine(ColumnNames.Column049).AppendLine(ColumnNames.Column050).AppendLine(ColumnNames.Column051).AppendLine(ColumnNames.Column052)
                                        .AppendLine(ColumnNames.Column053).AppendLine(ColumnNames.Column054).AppendLine(ColumnNames.Column055).AppendLine(ColumnNames.Column056)
                                        .AppendLine(ColumnNames.Column057).AppendLine(ColumnNames.Column058).AppendLine(ColumnNames.Column059).AppendLine(ColumnNames.Column060)
                                        .AppendLine(ColumnNames.Column061).AppendLine(ColumnNames.Column062).AppendLine(ColumnNames.Column063).AppendLine(ColumnNames.Column064)
                                        .AppendLine(ColumnNames.Column065).AppendLine(ColumnNames.Column066).AppendLine(ColumnNames.Column067).AppendLine(ColumnNames.Column068)
                                        .AppendLine(ColumnNames.Column069).AppendLine(ColumnNames.Column070).AppendLine(ColumnNames.Column071).AppendLine(ColumnNames.Column072)
                                        .AppendLine(ColumnNames.Column073).AppendLine(ColumnNames.Column074).AppendLine(ColumnNames.Column075).AppendLine(ColumnNames.Column076)
                                        .AppendLine(ColumnNames.Column077).AppendLine(ColumnNames.Column078).AppendLine(ColumnNames.Column079)
                                        .AppendLine(ColumnNames.ListEnd)
                                        .AppendLine(string.Concat(ColumnNames.FirstValue, EscapeLiteral(record.ShopCode), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.PosNo), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.SaleDate), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.BillNo), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.OrderFlag), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.OrderNo), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.TableCode), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.ItemCode), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.ItemType), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.CornerCode), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.TaxFlag), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.PickupFlag), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.ItemName), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.PrintName), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Quantity))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.UnitPrice))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.DiscountYn), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.TotalAmount))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.LineAmount))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.DiscountTotal))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.VatAmount))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.NetAmount))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.ServiceAmount))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.DiscountAmount))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.PointAmount))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.StatusFlag), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.ProductCode), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.DetailNo), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number09))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number14))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number10))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number05))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number07))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number08))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number13))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number06))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number12))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number11))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number02))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number03))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.PosType), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.OptionCode), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.OrderTime), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.SourceType), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.SaleFlag), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.ClassCode), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.ActionFlag), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.CouponCode), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.ProductName), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text16), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text14), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text10), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text07), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text08), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text09), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text26), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text25), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text27), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text19), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.CrmPointAmount))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.DiscountCode), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number26))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.DiscountText), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.DiscountName), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number18))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number22))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.DiscountLabel), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number28))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number29))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number15))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.DiscountReasonCode), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, record.Number16))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.DiscountReasonName), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text05), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text06), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text44), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text50), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text49), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text18), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(record.Text20), ColumnNames.ValueEnd))
                                        .AppendLine(ColumnNames.ListEnd);
                                    // Runs the value INSERT with both callback slots null. Its
                                    // result replaces the select's and is what the break check and
                                    // the measurement stage see.
                                    result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                    // Zero ends the value loop early. The remaining value records
                                    // are not written, every later stage is skipped because result
                                    // is not positive, and the transaction is not committed.
                                    if (result == 0)
                                    {
                                        break;
                                    }
                                }

                                // Measurement stage. It runs when the last value insert returned a
                                // positive value, or when there were no value records and result
                                // is still the initial 1.
                                if (result > 0)
                                {
                                    // measurement is a local name for the report's Measurement.
                                    // Both the INSERT and the UPDATE branch below read every field
                                    // through it.
                                    MeasurementRecord measurement = context.Sender.Connection.Measurement;
                                    measurement.Label49(context.Sender.Connection.Measurement.Label49());

                                    // The count of MeasurementMatches alone chooses the branch;
                                    // its contents are not read here. Zero entries means the
                                    // measurement is written as a new row. Any entries mean the
                                    // existing row is updated, located by Label62, Label59 and
                                    // Label49.
                                    if (context.Sender.Connection.MeasurementMatches.Count == 0)
                                    {
                                        // Measurement INSERT in the same shape as the value
                                        // insert: MeasurementInsert, column list, ListEnd, values,
                                        // ListEnd. Label62, Label59 and Label49 come first, the
                                        // same three values the UPDATE branch uses in its WHERE
                                        // clause. Text comes from LabelN accessors and is escaped;
                                        // numbers come from MeasureN and quantityN accessors via
                                        // NumberFormat. The numeric suffixes do not follow column
                                        // order, so match a value to its column by position, never
                                        // by name.
                                        query = new StringBuilder()
                                            .AppendLine(ColumnNames.MeasurementInsert)
                                            .AppendLine(ColumnNames.Column001).AppendLine(ColumnNames.Column002).AppendLine(ColumnNames.Column006).AppendLine(ColumnNames.Column080)
                                            .AppendLine(ColumnNames.Column081).AppendLine(ColumnNames.Column082).AppendLine(ColumnNames.Column083).AppendLine(ColumnNames.Column084)
                                            .AppendLine(ColumnNames.Column022).AppendLine(ColumnNames.Column085).AppendLine(ColumnNames.Column023).AppendLine(ColumnNames.Column086)
                                            .AppendLine(ColumnNames.Column024).AppendLine(ColumnNames.Column087).AppendLine(ColumnNames.Column088).AppendLine(ColumnNames.Column089)
                                            .AppendLine(ColumnNames.Column090).AppendLine(ColumnNames.Column091).AppendLine(ColumnNames.Column092).AppendLine(ColumnNames.Column093)
                                            .AppendLine(ColumnNames.Column094).AppendLine(ColumnNames.Column095).AppendLine(ColumnNames.Column096).AppendLine(ColumnNames.Column097)
                                            .AppendLine(ColumnNames.Column098).AppendLine(ColumnNames.Column099).AppendLine(ColumnNames.Column100).AppendLine(ColumnNames.Column101)
                                            .AppendLine(ColumnNames.Column038).AppendLine(ColumnNames.Column102).AppendLine(ColumnNames.Column103).AppendLine(ColumnNames.Column104)
                                            .AppendLine(ColumnNames.Column105).AppendLine(ColumnNames.Column106).AppendLine(ColumnNames.Column107).AppendLine(ColumnNames.Column108)
                                            .AppendLine(ColumnNames.Column109).AppendLine(ColumnNames.Column110).AppendLine(ColumnNames.Column111).AppendLine(ColumnNames.Column112)
                                            .AppendLine(ColumnNames.Column113).AppendLine(ColumnNames.Column114).AppendLine(ColumnNames.Column115).AppendLine(ColumnNames.Column116)
                                            .AppendLine(ColumnNames.Column117).AppendLine(ColumnNames.Column118).AppendLine(ColumnNames.Column119).AppendLine(ColumnNames.Column049)
                                            .AppendLine(ColumnNames.Column050).AppendLine(ColumnNames.Column120).AppendLine(ColumnNames.Column121).AppendLine(ColumnNames.Column122)
                                            .AppendLine(ColumnNames.Column123).AppendLine(ColumnNames.Column124).AppendLine(ColumnNames.Column125).AppendLine(ColumnNames.Column126)
                                            .AppendLine(ColumnNames.Column127).AppendLine(ColumnNames.Column128).AppendLine(ColumnNames.Column129).AppendLine(ColumnNames.Column130)
                                            .AppendLine(ColumnNames.Column131).AppendLine(ColumnNames.Column132).AppendLine(ColumnNames.Column133).AppendLine(ColumnNames.Column134)
                                            .AppendLine(ColumnNames.Column135).AppendLine(ColumnNames.Column136).AppendLine(ColumnNames.Column137).AppendLine(ColumnNames.Column138)
                                            .AppendLine(ColumnNames.Column139).AppendLine(ColumnNames.Column140).AppendLine(ColumnNames.Column141).AppendLine(ColumnNames.Column142)
                                            .AppendLine(ColumnNames.Column143).AppendLine(ColumnNames.Column144).AppendLine(ColumnNames.Column145).AppendLine(ColumnNames.Column146)
                                            .AppendLine(ColumnNames.Column147).AppendLine(ColumnNames.Column148).AppendLine(ColumnNames.Column149).AppendLine(ColumnNames.Column150)
                                            .AppendLine(ColumnNames.Column151).AppendLine(ColumnNames.Column152).AppendLine(ColumnNames.Column153).AppendLine(ColumnNames.Column154)
                                            .AppendLine(ColumnNames.Column155).AppendLine(ColumnNames.Column156).AppendLine(ColumnNames.Column157).AppendLine(ColumnNames.Column158)
                                            .AppendLine(ColumnNames.Column159).AppendLine(ColumnNames.Column039).AppendLine(ColumnNames.Column046).AppendLine(ColumnNames.Column047)
                                            .AppendLine(ColumnNames.Column160).AppendLine(ColumnNames.Column067).AppendLine(ColumnNames.Column068).AppendLine(ColumnNames.Column161)
                                            .AppendLine(ColumnNames.Column162).AppendLine(ColumnNames.Column163).AppendLine(ColumnNames.Column164).AppendLine(ColumnNames.Column165)
                                            .AppendLine(ColumnNames.Column166).AppendLine(ColumnNames.Column167).AppendLine(ColumnNames.Column168).AppendLine(ColumnNames.Column169)
                                            .AppendLine(ColumnNames.Column170).AppendLine(ColumnNames.Column171).AppendLine(ColumnNames.Column172).AppendLine(ColumnNames.Column173)
                                            .AppendLine(ColumnNames.Column174).AppendLine(ColumnNames.Column175).AppendLine(ColumnNames.Column176).AppendLine(ColumnNames.Column177)
                                            .AppendLine(ColumnNames.Column178).AppendLine(ColumnNames.Column179).AppendLine(ColumnNames.Column180).AppendLine(ColumnNames.Column181)
                                            .AppendLine(ColumnNames.Column182).AppendLine(ColumnNames.Column183).AppendLine(ColumnNames.Column184).AppendLine(ColumnNames.Column185)
                                            .AppendLine(ColumnNames.Column186)
                                            .AppendLine(ColumnNames.ListEnd)
                                            .AppendLine(string.Concat(ColumnNames.FirstValue, EscapeLiteral(measurement.Label62()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label59()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label49()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label53()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label20()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label48()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label34()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure51()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure49()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure44()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure50()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure22()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure53()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure52()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure33()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure32()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure27()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure28()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure41()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure1()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure3()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure54()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure48()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure47()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure7()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure29()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure42()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label6()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label3()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure8()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure13()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure18()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure16()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure10()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure12()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure20()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure17()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure11()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure15()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure14()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure39()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure40()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure2()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.quantity52()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.quantity12()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.quantity22()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.quantity32()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.quantity42()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label37()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label29()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label47()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label2()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label61()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label60()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label9()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label54()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label38()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label5()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label45()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label10()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label11()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label46()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label27()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label21()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label19()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label17()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label24()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label26()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label23()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label22()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label14()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label13()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label12()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label15()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label16()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label63()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label56()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure38()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure37()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label57()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label58()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure5()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label52()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label1()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label41()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure30()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure35()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure4()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure6()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label4()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure9()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label51()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label50()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label55()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure45()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure46()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure19()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label33()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label31()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label32()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure36()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure21()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label42()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label43()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label44()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label40()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label39()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label28()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure34()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label25()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label18()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure31()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure25()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure43()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label35()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure23()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure24()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label7()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label8()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label30()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, measurement.Measure26()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(measurement.Label36()), ColumnNames.ValueEnd))
                                            .AppendLine(ColumnNames.ListEnd);
                                        // The insert's result gates the payment stage. A zero or
                                        // negative value skips payments, table QR and every later
                                        // stage, and prevents the commit.
                                        result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                    }
                                    else
                                    {
                                        // Measurement UPDATE. Each SET line uses the same
                                        // accessor, in the same order, as the INSERT branch, so
                                        // both branches write the same fields. Text uses
                                        // string.Concat with EscapeLiteral and ValueEnd. Numbers
                                        // use string.Format with the MeasurementSetNNN fragment
                                        // itself as the format string, so each numeric fragment
                                        // must contain the placeholder or its value is dropped.
                                        // After WhereClause, MeasurementKey1 to 3 limit the update
                                        // to the row matching Label62, Label59 and Label49.
                                        query = new StringBuilder()
                                            .AppendLine(ColumnNames.MeasurementUpdate)
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet001, EscapeLiteral(measurement.Label62()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet002, EscapeLiteral(measurement.Label59()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet003, EscapeLiteral(measurement.Label49()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet004, EscapeLiteral(measurement.Label53()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet005, EscapeLiteral(measurement.Label20()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet006, EscapeLiteral(measurement.Label48()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet007, EscapeLiteral(measurement.Label34()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet008, measurement.Measure51()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet009, measurement.Measure49()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet010, measurement.Measure44()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet011, measurement.Measure50()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet012, measurement.Measure22()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet013, measurement.Measure53()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet014, measurement.Measure52()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet015, measurement.Measure33()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet016, measurement.Measure32()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet017, measurement.Measure27()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet018, measurement.Measure28()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet019, measurement.Measure41()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet020, measurement.Measure1()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet021, measurement.Measure3()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet022, measurement.Measure54()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet023, measurement.Measure48()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet024, measurement.Measure47()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet025, measurement.Measure7()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet026, measurement.Measure29()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet027, measurement.Measure42()))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet028, EscapeLiteral(measurement.Label6()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet029, EscapeLiteral(measurement.Label3()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet030, measurement.Measure8()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet031, measurement.Measure13()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet032, measurement.Measure18()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet033, measurement.Measure16()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet034, measurement.Measure10()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet035, measurement.Measure12()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet036, measurement.Measure20()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet037, measurement.Measure17()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet038, measurement.Measure11()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet039, measurement.Measure15()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet040, measurement.Measure14()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet041, measurement.Measure39()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet042, measurement.Measure40()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet043, measurement.Measure2()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet044, measurement.quantity52()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet045, measurement.quantity12()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet046, measurement.quantity22()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet047, measurement.quantity32()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet048, measurement.quantity42()))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet049, EscapeLiteral(measurement.Label37()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet050, EscapeLiteral(measurement.Label29()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet051, EscapeLiteral(measurement.Label47()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet052, EscapeLiteral(measurement.Label2()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet053, EscapeLiteral(measurement.Label61()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet054, EscapeLiteral(measurement.Label60()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet055, EscapeLiteral(measurement.Label9()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet056, EscapeLiteral(measurement.Label54()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet057, EscapeLiteral(measurement.Label38()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet058, EscapeLiteral(measurement.Label5()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet059, EscapeLiteral(measurement.Label45()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet060, EscapeLiteral(measurement.Label10()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet061, EscapeLiteral(measurement.Label11()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet062, EscapeLiteral(measurement.Label46()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet063, EscapeLiteral(measurement.Label27()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet064, EscapeLiteral(measurement.Label21()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet065, EscapeLiteral(measurement.Label19()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet066, EscapeLiteral(measurement.Label17()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet067, EscapeLiteral(measurement.Label24()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet068, EscapeLiteral(measurement.Label26()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet069, EscapeLiteral(measurement.Label23()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet070, EscapeLiteral(measurement.Label22()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet071, EscapeLiteral(measurement.Label14()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet072, EscapeLiteral(measurement.Label13()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet073, EscapeLiteral(measurement.Label12()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet074, EscapeLiteral(measurement.Label15()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet075, EscapeLiteral(measurement.Label16()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet076, EscapeLiteral(measurement.Label63()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet077, EscapeLiteral(measurement.Label56()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet078, measurement.Measure38()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet079, measurement.Measure37()))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet080, EscapeLiteral(measurement.Label57()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet081, EscapeLiteral(measurement.Label58()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet082, measurement.Measure5()))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet083, EscapeLiteral(measurement.Label52()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet084, EscapeLiteral(measurement.Label1()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet085, EscapeLiteral(measurement.Label41()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet086, measurement.Measure30()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet087, measurement.Measure35()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet088, measurement.Measure4()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet089, measurement.Measure6()))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet090, EscapeLiteral(measurement.Label4()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet091, measurement.Measure9()))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet092, EscapeLiteral(measurement.Label51()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet093, EscapeLiteral(measurement.Label50()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet094, EscapeLiteral(measurement.Label55()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet095, measurement.Measure45()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet096, measurement.Measure46()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet097, measurement.Measure19()))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet098, EscapeLiteral(measurement.Label33()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet099, EscapeLiteral(measurement.Label31()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet100, EscapeLiteral(measurement.Label32()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet101, measurement.Measure36()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet102, measurement.Measure21()))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet103, EscapeLiteral(measurement.Label42()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet104, EscapeLiteral(measurement.Label43()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet105, EscapeLiteral(measurement.Label44()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet106, EscapeLiteral(measurement.Label40()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet107, EscapeLiteral(measurement.Label39()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet108, EscapeLiteral(measurement.Label28()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet109, measurement.Measure34()))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet110, EscapeLiteral(measurement.Label25()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet111, EscapeLiteral(measurement.Label18()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet112, measurement.Measure31()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet113, measurement.Measure25()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet114, measurement.Measure43()))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet115, EscapeLiteral(measurement.Label35()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet116, measurement.Measure23()))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet117, measurement.Measure24()))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet118, EscapeLiteral(measurement.Label7()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet119, EscapeLiteral(measurement.Label8()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet120, EscapeLiteral(measurement.Label30()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.MeasurementSet121, measurement.Measure26()))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementSet122, EscapeLiteral(measurement.Label36()), ColumnNames.ValueEnd))
                                            .AppendLine(ColumnNames.WhereClause)
                                            .AppendLine(string.Concat(ColumnNames.MeasurementKey1, EscapeLiteral(measurement.Label62()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementKey2, EscapeLiteral(measurement.Label59()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.MeasurementKey3, EscapeLiteral(measurement.Label49()), ColumnNames.ValueEnd));
                                        // The UPDATE's result is stored just like the INSERT's. A
                                        // non-positive value therefore stops payments and all
                                        // later stages exactly as a failed insert would.
                                        result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                    }

                                    // Payment stage. It runs only after the measurement insert or
                                    // update returned a positive value.
                                    if (result > 0)
                                    {
                                        // One INSERT per payment record. As with value records,
                                        // only a result of exactly 0 breaks the loop, and the last
                                        // executed payment decides whether table QR handling runs.
                                        foreach (PaymentRecord payment in context.Sender.Connection.PaymentRecords)
                                        {
                                            // Label49 from the measurement is copied into Text3
                                            // before the text is built. Text3 is the third value
                                            // of the payment INSERT, after Text1 and Text2.
                                            payment.Text3 = context.Sender.Connection.Measurement.Label49();
                                            // Payment INSERT. Text1 to Text17 are escaped text,
                                            // Amount1 to Amount6 and Quantity go through
                                            // NumberFormat, and Note1 to Note7 are escaped text
                                            // again. The values follow the column list above by
                                            // position, so a new column must be inserted at the
                                            // matching spot in both lists.
                                            query = new StringBuilder()
                                                .AppendLine(ColumnNames.PaymentInsert)
                                                .AppendLine(ColumnNames.Column001).AppendLine(ColumnNames.Column002).AppendLine(ColumnNames.Column003).AppendLine(ColumnNames.Column005)
                                                .AppendLine(ColumnNames.Column006).AppendLine(ColumnNames.Column187).AppendLine(ColumnNames.Column188).AppendLine(ColumnNames.Column189)
                                                .AppendLine(ColumnNames.Column190).AppendLine(ColumnNames.Column191).AppendLine(ColumnNames.Column192).AppendLine(ColumnNames.Column193)
                                                .AppendLine(ColumnNames.Column194).AppendLine(ColumnNames.Column195).AppendLine(ColumnNames.Column196).AppendLine(ColumnNames.Column007)
                                                .AppendLine(ColumnNames.Column197).AppendLine(ColumnNames.Column198).AppendLine(ColumnNames.Column020).AppendLine(ColumnNames.Column199)
                                                .AppendLine(ColumnNames.Column200).AppendLine(ColumnNames.Column201).AppendLine(ColumnNames.Column202).AppendLine(ColumnNames.Column203)
                                                .AppendLine(ColumnNames.Column204).AppendLine(ColumnNames.Column205).AppendLine(ColumnNames.Column206).AppendLine(ColumnNames.Column207)
                                                .AppendLine(ColumnNames.Column208).AppendLine(ColumnNames.Column043)
                                                .AppendLine(ColumnNames.ListEnd)
                                                .AppendLine(string.Concat(ColumnNames.FirstValue, EscapeLiteral(payment.Text1), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Text2), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Text3), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Text4), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Text5), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Text6), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Text7), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Text8), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Text9), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Text10), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Text11), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Text12), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Text13), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Text14), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Text15), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Text16), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Text17), ColumnNames.ValueEnd))
                                                .AppendLine(string.Format(ColumnNames.NumberFormat, payment.Amount1))
                                                .AppendLine(string.Format(ColumnNames.NumberFormat, payment.Amount2))
                                                .AppendLine(string.Format(ColumnNames.NumberFormat, payment.Amount3))
                                                .AppendLine(string.Format(ColumnNames.NumberFormat, payment.Amount4))
                                                .AppendLine(string.Format(ColumnNames.NumberFormat, payment.Amount5))
                                                .AppendLine(string.Format(ColumnNames.NumberFormat, payment.Amount6))
                                                .AppendLine(string.Format(ColumnNames.NumberFormat, payment.Quantity))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Note1), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Note2), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Note3), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Note4), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Note5), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Note6), ColumnNames.ValueEnd))
                                                .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(payment.Note7), ColumnNames.ValueEnd))
                                                .AppendLine(ColumnNames.ListEnd);
                                            // Payment INSERT with no callbacks. Its result is what
                                            // the break check and the table QR check below see.
                                            result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                            // Zero stops the payment loop. Later payments are
                                            // skipped and, because result is 0, so is everything
                                            // after this stage, including the commit.
                                            if (result == 0)
                                            {
                                                break;
                                            }
                                        }

                                        // Table QR handling runs when the payments ended positive.
                                        // With no payment records, the measurement result is still
                                        // in result and decides instead.
                                        if (result > 0)
                                        {
                                            // Both branches require a non-empty Line11; when it is
                                            // null or empty, nothing is written for table QR and
                                            // result keeps its previous value. When Line11 is
                                            // present, TableQrMatches works like
                                            // MeasurementMatches: an empty collection leads to
                                            // INSERT and any entries lead to UPDATE.
                                            if (!StringExtensions.IsNullOrEmpty(context.Sender.Connection.TableQr.Line11) && context.Sender.Connection.TableQrMatches.Count == 0)
                                            {
                                                // Local name for the report's table QR settings,
                                                // used to fill the INSERT values.
                                                TableQrSettings tableQr = context.Sender.Connection.TableQr;
                                                // Line3 takes the measurement's Label49 before the
                                                // INSERT text is built, so the row is written with
                                                // that value as its third entry.
                                                tableQr.Line3 = context.Sender.Connection.Measurement.Label49();
                                                // Table QR INSERT: TableQrInsert, the column list,
                                                // ListEnd, then Line1 to Line12 followed by Line14,
                                                // each escaped and wrapped by FirstValue or
                                                // NextValue and ValueEnd, and a closing ListEnd.
                                                query = new StringBuilder()
                                                    .AppendLine(ColumnNames.TableQrInsert)
                                                    .AppendLine(ColumnNames.Column001).AppendLine(ColumnNames.Column002).AppendLine(ColumnNames.Column006).AppendLine(ColumnNames.Column209)
                                                    .AppendLine(ColumnNames.Column210).AppendLine(ColumnNames.Column211).AppendLine(ColumnNames.Column212).AppendLine(ColumnNames.Column213)
                                                    .AppendLine(ColumnNames.Column214).AppendLine(ColumnNames.Column215).AppendLine(ColumnNames.Column122).AppendLine(ColumnNames.Column216)
                                                    .AppendLine(ColumnNames.ListEnd)
                                                    .AppendLine(string.Concat(ColumnNames.FirstValue, EscapeLiteral(tableQr.Line1), ColumnNames.ValueEnd))
                                                    .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(tableQr.Line2), ColumnNames.ValueEnd))
                                                    .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(tableQr.Line3), ColumnNames.ValueEnd))
                                                    .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(tableQr.Line4), ColumnNames.ValueEnd))
                                                    .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(tableQr.Line5), ColumnNames.ValueEnd))
                                                    .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(tableQr.Line6), ColumnNames.ValueEnd))
                                                    .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(tableQr.Line7), ColumnNames.ValueEnd))
                                                    .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(tableQr.Line8), ColumnNames.ValueEnd))
                                                    .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(tableQr.Line9), ColumnNames.ValueEnd))
                                                    .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(tableQr.Line10), ColumnNames.ValueEnd))
                                                    .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(tableQr.Line11), ColumnNames.ValueEnd))
                                                    .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(tableQr.Line12), ColumnNames.ValueEnd))
                                                    .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(tableQr.Line14), ColumnNames.ValueEnd))
                                                    .AppendLine(ColumnNames.ListEnd);
                                                // The insert's result is stored and gates the label
                                                // stage, just like the other stored results.
                                                result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                            }
                                            else if (!StringExtensions.IsNullOrEmpty(context.Sender.Connection.TableQr.Line11))
                                            {
                                                // Update branch, taken when Line11 is non-empty and
                                                // TableQrMatches has at least one entry.
                                                TableQrSettings tableQr = context.Sender.Connection.TableQr;
                                                // Line3 is stamped with Label49 here too, so both
                                                // branches write the same Line3 value.
                                                tableQr.Line3 = context.Sender.Connection.Measurement.Label49();
                                                // Table QR UPDATE: TableQrUpdate followed by four
                                                // lines, each made of a TableQrUpdatePartN fragment,
                                                // one field and TableQrUpdateEnd, in the order
                                                // Line14, Line1, Line2, Line3. Only these four
                                                // fields take part; the other lines are not included
                                                // in this statement.
                                                query = new StringBuilder()
                                                    .AppendLine(ColumnNames.TableQrUpdate)
                                                    .AppendLine(string.Concat(ColumnNames.TableQrUpdatePart1, tableQr.Line14, ColumnNames.TableQrUpdateEnd))
                                                    .AppendLine(string.Concat(ColumnNames.TableQrUpdatePart2, tableQr.Line1, ColumnNames.TableQrUpdateEnd))
                                                    .AppendLine(string.Concat(ColumnNames.TableQrUpdatePart3, tableQr.Line2, ColumnNames.TableQrUpdateEnd))
                                                    .AppendLine(string.Concat(ColumnNames.TableQrUpdatePart4, tableQr.Line3, ColumnNames.TableQrUpdateEnd));
                                                // The update's return value is discarded. result
                                                // keeps the value from the payment stage, so this
                                                // statement cannot stop later stages or block the
                                                // commit unless it throws.
                                                await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                            }
                                        }
                                    }
                                }
                            }

                            // Label stage. It runs only if every stored result so far left result
                            // positive.
                            if (result > 0)
                            {
                                // Step goes back to 0 before the label loop. Each IndexStep below
                                // receives this context and therefore sees that reset value.
                                context.Step = 0;
                                // For each label the order is: a select with IndexStep's reader, a
                                // cleanup when Text06 equals LabelMatch, then the INSERT. The
                                // select and cleanup results are overwritten by the insert. Only
                                // the insert result can end the loop, and only when it is exactly
                                // 0.
                                foreach (LabelRecord label in context.Sender.Connection.LabelRecords)
                                {
                                    // A new IndexStep per label, so no per-label state carries
                                    // from one iteration to the next.
                                    IndexStep labelStep = new IndexStep();
                                    // The step gets the shared context, which is how it reaches
                                    // the report and Step.
                                    labelStep.Context = context;
                                    // The label becomes the step's Writer. Everything below reads
                                    // the label through labelStep.Writer after the select call has
                                    // returned.
                                    labelStep.Writer = label;
                                    // LabelSelect plus SelectTail. No value from the label is
                                    // placed into this text; the only thing tied to the current
                                    // label is the reader passed with it.
                                    query = new StringBuilder().AppendLine(ColumnNames.LabelSelect).AppendLine(ColumnNames.SelectTail);
                                    // LoadLinesAsync goes in the fifth slot, the reader slot used
                                    // by every select in this method. The stored result is
                                    // replaced by the insert's result a few lines down.
                                    result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, labelStep.LoadLinesAsync, 0);

                                    // Compared after the select call, so it sees Text06 as it
                                    // stands once that call has returned. When Text06 equals
                                    // LabelMatch, LabelCleanup runs before this label's INSERT.
                                    if (labelStep.Writer.Text06 == ColumnNames.LabelMatch)
                                    {
                                        // LabelCleanup is fixed text with no values appended.
                                        query = new StringBuilder().AppendLine(ColumnNames.LabelCleanup);
                                        // The cleanup result is stored but then overwritten by the
                                        // INSERT, so a failed cleanup does not stop the loop on
                                        // its own.
                                        result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                    }

                                    // Label INSERT built from labelStep.Writer. Text04, Text08,
                                    // Text07, Text30 and Text20 are trimmed with TrimEnd before
                                    // escaping, so trailing white space in those fields is never
                                    // stored. Example: a Text04 of "AB  " is written as AB. Alpha,
                                    // Delta, Epsilon, Gamma and Beta use NumberFormat, and the
                                    // rest are escaped text.
                                    query = new StringBuilder()
                                        .AppendLine(ColumnNames.LabelInsert)
                                        .AppendLine(ColumnNames.Column001).AppendLine(ColumnNames.Column217).AppendLine(ColumnNames.Column006).AppendLine(ColumnNames.Column218)
                                        .AppendLine(ColumnNames.Column009).AppendLine(ColumnNames.Column219).AppendLine(ColumnNames.Column220).AppendLine(ColumnNames.Column221)
                                        .AppendLine(ColumnNames.Column022).AppendLine(ColumnNames.Column024).AppendLine(ColumnNames.Column222).AppendLine(ColumnNames.Column223)
                                        .AppendLine(ColumnNames.Column224).AppendLine(ColumnNames.Column225).AppendLine(ColumnNames.Column226).AppendLine(ColumnNames.Column227)
                                        .AppendLine(ColumnNames.Column228).AppendLine(ColumnNames.Column229).AppendLine(ColumnNames.Column230).AppendLine(ColumnNames.Column231)
                                        .AppendLine(ColumnNames.Column232).AppendLine(ColumnNames.Column233).AppendLine(ColumnNames.Column234).AppendLine(ColumnNames.Column235)
                                        .AppendLine(ColumnNames.Column049).AppendLine(ColumnNames.Column050).AppendLine(ColumnNames.Column122).AppendLine(ColumnNames.Column123)
                                        .AppendLine(ColumnNames.Column236).AppendLine(ColumnNames.Column237).AppendLine(ColumnNames.Column238).AppendLine(ColumnNames.Column239)
                                        .AppendLine(ColumnNames.Column240).AppendLine(ColumnNames.Column180)
                                        .AppendLine(ColumnNames.ListEnd)
                                        .AppendLine(string.Concat(ColumnNames.FirstValue, EscapeLiteral(labelStep.Writer.Text26), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text23), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text06), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text21), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text27), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text14), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text11), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text02), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, labelStep.Writer.Alpha))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, labelStep.Writer.Delta))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, labelStep.Writer.Epsilon))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text09), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text05), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text03), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text12), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text04.TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text01), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text10), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text08.TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text07.TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text30.TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text29), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text18), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text20.TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text19), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text16), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text15), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text25), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text24), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text13), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text22), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, labelStep.Writer.Gamma))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text28), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(labelStep.Writer.Text17), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, labelStep.Writer.Beta))
                                        .AppendLine(ColumnNames.ListEnd);
                                    // The INSERT result decides both the loop break and whether
                                    // the entry stage runs.
                                    result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                    // Exactly zero stops the label loop. The remaining labels are
                                    // skipped, and the entry stage and everything later are
                                    // skipped with them.
                                    if (result == 0)
                                    {
                                        break;
                                    }
                                }

                                // Entry stage, nested inside the label stage's check. It runs only
                                // when the last label insert, or the table QR or earlier result if
                                // there were no labels, is positive.
                                if (result > 0)
                                {
                                    // Unlike the select-driven loops, this loop stops on any
                                    // result of 0 or below. After each successful insert, an extra
                                    // FlagCommand runs when the entry's TextValue12 equals
                                    // FlagValue.
                                    foreach (MeasurementRecord2 entry in context.Sender.Connection.EntryRecords)
                                    {
                                        // A new EntryCommandRunner per entry. It holds the entry
                                        // so that its ExecuteAsync can be handed to the executor
                                        // after the insert.
                                        EntryCommandRunner entryRunner = new EntryCommandRunner();
                                        // The runner's Entry is the record being written; every
                                        // value below is read through entryRunner.Entry.
                                        entryRunner.Entry = entry;
                                        // SetTextValue08 stamps the measurement's Label49 before
                                        // the INSERT reads TextValue08 as its third value.
                                        entryRunner.Entry.SetTextValue08(context.Sender.Connection.Measurement.Label49());
                                        // Entry INSERT. Values come from TextValueNN and
                                        // NumericValueNN accessors, in an order that does not
                                        // follow their numbers. NumericValue05 alone uses
                                        // AltNumberFormat instead of NumberFormat, so that column
                                        // gets its own numeric layout. Keep that pairing if the
                                        // column list is reordered.
                                        query = new StringBuilder()
                                            .AppendLine(ColumnNames.EntryInsert)
                                            .AppendLine(ColumnNames.Column001).AppendLine(ColumnNames.Column002).AppendLine(ColumnNames.Column241).AppendLine(ColumnNames.Column242)
                                            .AppendLine(ColumnNames.Column006).AppendLine(ColumnNames.Column191).AppendLine(ColumnNames.Column009).AppendLine(ColumnNames.Column092)
                                            .AppendLine(ColumnNames.Column022).AppendLine(ColumnNames.Column024).AppendLine(ColumnNames.Column217).AppendLine(ColumnNames.Column049)
                                            .AppendLine(ColumnNames.Column050).AppendLine(ColumnNames.Column243).AppendLine(ColumnNames.Column244).AppendLine(ColumnNames.Column245)
                                            .AppendLine(ColumnNames.Column246).AppendLine(ColumnNames.Column247).AppendLine(ColumnNames.Column248).AppendLine(ColumnNames.Column249)
                                            .AppendLine(ColumnNames.Column250).AppendLine(ColumnNames.Column251).AppendLine(ColumnNames.Column252).AppendLine(ColumnNames.Column253)
                                            .AppendLine(ColumnNames.Column238).AppendLine(ColumnNames.Column180)
                                            .AppendLine(ColumnNames.ListEnd)
                                            .AppendLine(string.Concat(ColumnNames.FirstValue, EscapeLiteral(entryRunner.Entry.TextValue14()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(entryRunner.Entry.TextValue11()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(entryRunner.Entry.TextValue08()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(entryRunner.Entry.TextValue07()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(entryRunner.Entry.TextValue13()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(entryRunner.Entry.TextValue09()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(entryRunner.Entry.TextValue12()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(entryRunner.Entry.TextValue02()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, entryRunner.Entry.NumericValue01()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, entryRunner.Entry.NumericValue12()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, entryRunner.Entry.NumericValue13()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(entryRunner.Entry.TextValue01()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(entryRunner.Entry.TextValue05()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(entryRunner.Entry.TextValue03()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(entryRunner.Entry.TextValue04()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.AltNumberFormat, entryRunner.Entry.NumericValue05()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, entryRunner.Entry.NumericValue03()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, entryRunner.Entry.NumericValue04()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, entryRunner.Entry.NumericValue07()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, entryRunner.Entry.NumericValue10()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, entryRunner.Entry.NumericValue06()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, entryRunner.Entry.NumericValue09()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, entryRunner.Entry.NumericValue08()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(entryRunner.Entry.TextValue10()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(entryRunner.Entry.TextValue06()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, entryRunner.Entry.NumericValue11()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, entryRunner.Entry.NumericValue02()))
                                            .AppendLine(ColumnNames.ListEnd);
                                        // The entry insert's result is stored and checked
                                        // immediately below.
                                        result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                        // Any non-positive result ends the entry loop before that
                                        // entry's flag command can run.
                                        if (result <= 0)
                                        {
                                            // Leaves the loop with result at 0 or below, which
                                            // also skips the settings stage and prevents the
                                            // commit.
                                            break;
                                        }

                                        // Checked only after a positive insert. Example: an entry
                                        // whose TextValue12 equals FlagValue triggers FlagCommand,
                                        // while any other value skips it.
                                        if (entryRunner.Entry.TextValue12() == ColumnNames.FlagValue)
                                        {
                                            // FlagCommand is fixed text. The runner's ExecuteAsync
                                            // goes in the fourth slot, where this method passes
                                            // command callbacks, while readers go in the fifth.
                                            // The return value is discarded, so this call never
                                            // changes result or stops the loop unless it throws.
                                            await ExecuteWithRetryAsync(ColumnNames.FlagCommand, connection, transaction, entryRunner.ExecuteAsync, null, 0);
                                        }
                                    }
                                }
                            }

                            // Settings stage. It runs only if the label and entry stages left
                            // result positive.
                            if (result > 0)
                            {
                                // Step goes back to 0 before the settings loop; each
                                // PageSourceReader below shares this context.
                                context.Step = 0;
                                // For each settings record: a select with a PageSourceReader, a
                                // cleanup when Slot5 equals SourceMatch, then the INSERT. As in
                                // the label loop, only the insert result can end the loop, and
                                // only when it is exactly 0.
                                foreach (Settings settings in context.Sender.Connection.SettingsRecords)
                                {
                                    // A new PageSourceReader for every settings record.
                                    PageSourceReader sourceReader = new PageSourceReader();
                                    // The reader gets the shared context so it can reach the
                                    // report and Step.
                                    sourceReader.Context = context;
                                    // The settings record becomes the reader's Source; the cleanup
                                    // check and the INSERT both read it back through the reader.
                                    sourceReader.Source = settings;
                                    // SettingsSelect plus SelectTail; no value from the settings
                                    // record is placed into the text.
                                    query = new StringBuilder().AppendLine(ColumnNames.SettingsSelect).AppendLine(ColumnNames.SelectTail);
                                    // ReadSourceAsync goes in the reader slot. Its result is
                                    // overwritten by the INSERT below.
                                    result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, sourceReader.ReadSourceAsync, 0);

                                    // Compared after the select call has returned. A Slot5 equal
                                    // to SourceMatch causes SettingsCleanup to run before the
                                    // insert.
                                    if (sourceReader.Source.Slot5() == ColumnNames.SourceMatch)
                                    {
                                        // SettingsCleanup is fixed text with no appended values.
                                        query = new StringBuilder().AppendLine(ColumnNames.SettingsCleanup);
                                        // The cleanup result is stored but the INSERT result
                                        // replaces it, so the cleanup alone never ends the loop.
                                        result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                    }

                                    // source is read from the reader after the select and cleanup,
                                    // so the INSERT uses the record as it stands at that point.
                                    Settings source = sourceReader.Source;
                                    // Settings INSERT from SlotNN accessors, whose numbers do not
                                    // follow column order. Slot15, Slot7, Slot56, Slot17, Slot51
                                    // and Slot49 are trimmed with TrimEnd before escaping; a null
                                    // in any of them throws and ends in the inner catch with
                                    // result 0. Slot9, Slot46, Slot57, Slot24, Slot1, Slot3,
                                    // Slot31, Slot47 and Slot21 use NumberFormat.
                                    query = new StringBuilder()
                                        .AppendLine(ColumnNames.SettingsInsert)
                                        .AppendLine(ColumnNames.Column001).AppendLine(ColumnNames.Column217).AppendLine(ColumnNames.Column006).AppendLine(ColumnNames.Column218)
                                        .AppendLine(ColumnNames.Column009).AppendLine(ColumnNames.Column219).AppendLine(ColumnNames.Column220).AppendLine(ColumnNames.Column222)
                                        .AppendLine(ColumnNames.Column254).AppendLine(ColumnNames.Column255).AppendLine(ColumnNames.Column022).AppendLine(ColumnNames.Column024)
                                        .AppendLine(ColumnNames.Column256).AppendLine(ColumnNames.Column257).AppendLine(ColumnNames.Column258).AppendLine(ColumnNames.Column259)
                                        .AppendLine(ColumnNames.Column225).AppendLine(ColumnNames.Column227).AppendLine(ColumnNames.Column228).AppendLine(ColumnNames.Column229)
                                        .AppendLine(ColumnNames.Column260).AppendLine(ColumnNames.Column261).AppendLine(ColumnNames.Column262).AppendLine(ColumnNames.Column263)
                                        .AppendLine(ColumnNames.Column264).AppendLine(ColumnNames.Column221).AppendLine(ColumnNames.Column265).AppendLine(ColumnNames.Column230)
                                        .AppendLine(ColumnNames.Column231).AppendLine(ColumnNames.Column232).AppendLine(ColumnNames.Column266).AppendLine(ColumnNames.Column233)
                                        .AppendLine(ColumnNames.Column234).AppendLine(ColumnNames.Column235).AppendLine(ColumnNames.Column267).AppendLine(ColumnNames.Column268)
                                        .AppendLine(ColumnNames.Column049).AppendLine(ColumnNames.Column050).AppendLine(ColumnNames.Column122).AppendLine(ColumnNames.Column123)
                                        .AppendLine(ColumnNames.Column269).AppendLine(ColumnNames.Column270).AppendLine(ColumnNames.Column236).AppendLine(ColumnNames.Column237)
                                        .AppendLine(ColumnNames.Column238).AppendLine(ColumnNames.Column271).AppendLine(ColumnNames.Column272).AppendLine(ColumnNames.Column273)
                                        .AppendLine(ColumnNames.Column239).AppendLine(ColumnNames.Column274).AppendLine(ColumnNames.Column275).AppendLine(ColumnNames.Column276)
                                        .AppendLine(ColumnNames.Column240).AppendLine(ColumnNames.Column182).AppendLine(ColumnNames.Column183).AppendLine(ColumnNames.Column180)
                                        .AppendLine(ColumnNames.ListEnd)
                                        .AppendLine(string.Concat(ColumnNames.FirstValue, EscapeLiteral(source.Slot42()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot39()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot5()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot35()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot53()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot14()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot11()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot4()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot8()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot15().TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, source.Slot9()))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, source.Slot46()))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, source.Slot57()))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot25()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, source.Slot24()))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot52()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot43()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot12()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot2()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot10()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot7().TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot16()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot26()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot27()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot37()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot38()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, source.Slot1()))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, source.Slot3()))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot6()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot56().TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot55()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot17().TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot32()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot34()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot33()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot29()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot30()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot23()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot22()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot41()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot40()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot45()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot18()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot13()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot36()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, source.Slot31()))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot50()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot48()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, source.Slot47()))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot54()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot44()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot51().TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot49().TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot28()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot19()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(source.Slot20()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, source.Slot21()))
                                        .AppendLine(ColumnNames.ListEnd);
                                    // The settings insert's result drives the break check and the
                                    // geometry stage.
                                    result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                    // Exactly zero stops the settings loop; a negative value
                                    // continues to the next record.
                                    if (result == 0)
                                    {
                                        // Leaves with result 0, so geometry and every later stage
                                        // are skipped and nothing is committed.
                                        break;
                                    }
                                }

                                // Geometry stage, nested inside the settings check. It runs only
                                // when the last settings insert left result positive.
                                if (result > 0)
                                {
                                    // Same pattern as the entry loop: the INSERT, a stop on any
                                    // result of 0 or below, and an optional FlagCommand afterward.
                                    foreach (GeometryRecord geometry in context.Sender.Connection.GeometryRecords)
                                    {
                                        // A new DomainStep per geometry record. It holds the item
                                        // for the insert and for the flag command's callback.
                                        DomainStep geometryStep = new DomainStep();
                                        // Every value below is read through geometryStep.Item.
                                        geometryStep.Item = geometry;
                                        // Label08 takes the measurement's Label49 and is written
                                        // as the third value.
                                        geometryStep.Item.Label08 = context.Sender.Connection.Measurement.Label49();
                                        // Geometry INSERT. Label01 to Label15 are escaped text.
                                        // Scale, Weight, Margin, OriginX, OriginY, Opacity and
                                        // Rotation use NumberFormat. The order follows the column
                                        // list by position, not by the label numbers.
                                        query = new StringBuilder()
                                            .AppendLine(ColumnNames.GeometryInsert)
                                            .AppendLine(ColumnNames.Column001).AppendLine(ColumnNames.Column002).AppendLine(ColumnNames.Column241).AppendLine(ColumnNames.Column242)
                                            .AppendLine(ColumnNames.Column006).AppendLine(ColumnNames.Column191).AppendLine(ColumnNames.Column255).AppendLine(ColumnNames.Column022)
                                            .AppendLine(ColumnNames.Column024).AppendLine(ColumnNames.Column217).AppendLine(ColumnNames.Column221).AppendLine(ColumnNames.Column265)
                                            .AppendLine(ColumnNames.Column049).AppendLine(ColumnNames.Column050).AppendLine(ColumnNames.Column252).AppendLine(ColumnNames.Column253)
                                            .AppendLine(ColumnNames.Column238).AppendLine(ColumnNames.Column271).AppendLine(ColumnNames.Column182).AppendLine(ColumnNames.Column183)
                                            .AppendLine(ColumnNames.Column180)
                                            .AppendLine(ColumnNames.ListEnd)
                                            .AppendLine(string.Concat(ColumnNames.FirstValue, EscapeLiteral(geometryStep.Item.Label14), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(geometryStep.Item.Label11), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(geometryStep.Item.Label08), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(geometryStep.Item.Label07), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(geometryStep.Item.Label13), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(geometryStep.Item.Label09), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(geometryStep.Item.Label12), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, geometryStep.Item.Scale))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, geometryStep.Item.Weight))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, geometryStep.Item.Margin))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(geometryStep.Item.Label01), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, geometryStep.Item.OriginX))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, geometryStep.Item.OriginY))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(geometryStep.Item.Label05), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(geometryStep.Item.Label04), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(geometryStep.Item.Label10), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(geometryStep.Item.Label06), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, geometryStep.Item.Opacity))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(geometryStep.Item.Label15), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(geometryStep.Item.Label02), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(geometryStep.Item.Label03), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, geometryStep.Item.Rotation))
                                            .AppendLine(ColumnNames.ListEnd);
                                        // The geometry insert's result is stored and checked
                                        // before the flag command.
                                        result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                        // Any non-positive result ends the geometry loop.
                                        if (result <= 0)
                                        {
                                            // Leaves the loop with result at 0 or below, so the
                                            // journal stage and the commit are skipped.
                                            break;
                                        }

                                        // Example: a geometry item whose Label12 equals FlagValue
                                        // gets the extra FlagCommand after its successful insert;
                                        // other items do not.
                                        if (geometryStep.Item.Label12 == ColumnNames.FlagValue)
                                        {
                                            // geometryStep.ExecuteAsync goes in the command slot.
                                            // The result is discarded and does not affect result.
                                            await ExecuteWithRetryAsync(ColumnNames.FlagCommand, connection, transaction, geometryStep.ExecuteAsync, null, 0);
                                        }
                                    }
                                }
                            }

                            // Journal stage. Step is not reset here, so BindingScope sees whatever
                            // value the settings and geometry stages left in the context.
                            if (result > 0)
                            {
                                // Same pattern as the entry loop: the INSERT, a stop on any result
                                // of 0 or below, and a FlagCommand when Tag24 equals FlagValue.
                                foreach (JournalRecord journal in context.Sender.Connection.JournalRecords)
                                {
                                    // A new BindingScope per journal record.
                                    BindingScope scope = new BindingScope();
                                    // The scope gets the shared context and reads the measurement
                                    // through it on the next lines.
                                    scope.Context = context;
                                    // The journal record becomes the scope's Record; all values
                                    // below are read through scope.Record.
                                    scope.Record = journal;
                                    // SetTag14 stamps Label49, which is read back with GetTag14 as
                                    // the fourth value.
                                    scope.Record.SetTag14(scope.Context.Sender.Connection.Measurement.Label49());
                                    // Journal INSERT. The first columns run Column001, Column006,
                                    // Column002, a different order from the other inserts, and the
                                    // values follow that order. Tag17, Tag03, Tag11, Tag12, Tag21,
                                    // Tag22, Tag08, Tag02, Tag28 and Tag27 are trimmed with
                                    // TrimEnd before escaping. Gauge01 to Gauge07 use
                                    // NumberFormat.
                                    query = new StringBuilder()
                                        .AppendLine(ColumnNames.JournalInsert)
                                        .AppendLine(ColumnNames.Column001).AppendLine(ColumnNames.Column006).AppendLine(ColumnNames.Column002).AppendLine(ColumnNames.Column241)
                                        .AppendLine(ColumnNames.Column242).AppendLine(ColumnNames.Column191).AppendLine(ColumnNames.Column218).AppendLine(ColumnNames.Column009)
                                        .AppendLine(ColumnNames.Column222).AppendLine(ColumnNames.Column277).AppendLine(ColumnNames.Column255).AppendLine(ColumnNames.Column022)
                                        .AppendLine(ColumnNames.Column024).AppendLine(ColumnNames.Column238).AppendLine(ColumnNames.Column256).AppendLine(ColumnNames.Column257)
                                        .AppendLine(ColumnNames.Column278).AppendLine(ColumnNames.Column227).AppendLine(ColumnNames.Column228).AppendLine(ColumnNames.Column229)
                                        .AppendLine(ColumnNames.Column279).AppendLine(ColumnNames.Column280).AppendLine(ColumnNames.Column261).AppendLine(ColumnNames.Column262)
                                        .AppendLine(ColumnNames.Column263).AppendLine(ColumnNames.Column264).AppendLine(ColumnNames.Column266).AppendLine(ColumnNames.Column230)
                                        .AppendLine(ColumnNames.Column233).AppendLine(ColumnNames.Column234).AppendLine(ColumnNames.Column049).AppendLine(ColumnNames.Column281)
                                        .AppendLine(ColumnNames.Column282).AppendLine(ColumnNames.Column180).AppendLine(ColumnNames.Column275).AppendLine(ColumnNames.Column276)
                                        .AppendLine(ColumnNames.ListEnd)
                                        .AppendLine(string.Concat(ColumnNames.FirstValue, EscapeLiteral(scope.Record.GetTag26()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag23()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag20()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag14()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag13()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag25()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag24()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag29()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag07()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag04()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag17().TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, scope.Record.GetGauge01()))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, scope.Record.GetGauge07()))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, scope.Record.GetGauge06()))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, scope.Record.GetGauge05()))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag10()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, scope.Record.GetGauge04()))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag18()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag01()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag05()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag03().TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag19()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag30()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag11().TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag12().TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag21().TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag22().TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag08().TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag02().TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag15()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag16()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag09()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, scope.Record.GetGauge02()))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag06()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, scope.Record.GetGauge03()))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag28().TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(scope.Record.GetTag27().TrimEnd()), ColumnNames.ValueEnd))
                                        .AppendLine(ColumnNames.ListEnd);
                                    // The journal insert's result is stored and checked
                                    // immediately below.
                                    result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                    // Any non-positive result ends the journal loop before that
                                    // record's flag command.
                                    if (result <= 0)
                                    {
                                        // Leaves with result at 0 or below, so the reading stage
                                        // and the commit are skipped.
                                        break;
                                    }

                                    // Checked after a positive insert. A record whose Tag24 equals
                                    // FlagValue triggers FlagCommand with the scope's BindAsync.
                                    if (scope.Record.GetTag24() == ColumnNames.FlagValue)
                                    {
                                        // BindAsync goes in the command slot. The return value is
                                        // discarded, so it never changes result.
                                        await ExecuteWithRetryAsync(ColumnNames.FlagCommand, connection, transaction, scope.BindAsync, null, 0);
                                    }
                                }
                            }

                            // Reading stage. It runs only if the journal stage left result
                            // positive.
                            if (result > 0)
                            {
                                // Step goes back to 0 before the reading loop; each ReaderHandler
                                // below shares this context.
                                context.Step = 0;
                                // For each reading record: a select with a ReaderHandler, a
                                // cleanup when TextItem03 equals SourceMatch, then the INSERT.
                                // Only the insert result can end the loop, and only when it is
                                // exactly 0.
                                foreach (ReadingRecord reading in context.Sender.Connection.ReadingRecords)
                                {
                                    // A new ReaderHandler for every reading record.
                                    ReaderHandler readingHandler = new ReaderHandler();
                                    // The handler's State is the shared context, the same object
                                    // the other helpers receive.
                                    readingHandler.State = context;
                                    // The reading becomes the handler's Request. The cleanup check
                                    // and the INSERT read it back through the handler.
                                    readingHandler.Request = reading;
                                    // ReadingSelect plus SelectTail; no value from the reading
                                    // record is placed into the text.
                                    query = new StringBuilder().AppendLine(ColumnNames.ReadingSelect).AppendLine(ColumnNames.SelectTail);
                                    // ReadRowsAsync goes in the reader slot, and its result is
                                    // overwritten by the insert below.
                                    result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, readingHandler.ReadRowsAsync, 0);

                                    // Uses the same SourceMatch constant as the settings loop, but
                                    // compares TextItem03 after the select has returned.
                                    if (readingHandler.Request.TextItem03() == ColumnNames.SourceMatch)
                                    {
                                        // ReadingCleanup is fixed text with no appended values.
                                        query = new StringBuilder().AppendLine(ColumnNames.ReadingCleanup);
                                        // The cleanup result is replaced by the INSERT result, so
                                        // the cleanup alone never ends the loop.
                                        result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                    }

                                    // request is taken from the handler after the select and
                                    // cleanup. The INSERT uses the record as it stands at that
                                    // point.
                                    ReadingRecord request = readingHandler.Request;
                                    // Reading INSERT from TextItemNN and NumericItemNN accessors.
                                    // NumericItem02 uses AltNumberFormat, the same alternative
                                    // layout as the entry insert's NumericValue05. TextItem01
                                    // follows PlainValue with no ValueEnd after it, so its line
                                    // has a different shape from the NextValue lines around it.
                                    // Keep that shape if the column list is reordered.
                                    query = new StringBuilder()
                                        .AppendLine(ColumnNames.ReadingInsert)
                                        .AppendLine(ColumnNames.Column001).AppendLine(ColumnNames.Column217).AppendLine(ColumnNames.Column006).AppendLine(ColumnNames.Column009)
                                        .AppendLine(ColumnNames.Column220).AppendLine(ColumnNames.Column222).AppendLine(ColumnNames.Column283).AppendLine(ColumnNames.Column284)
                                        .AppendLine(ColumnNames.Column060).AppendLine(ColumnNames.Column285).AppendLine(ColumnNames.Column286).AppendLine(ColumnNames.Column287)
                                        .AppendLine(ColumnNames.Column288).AppendLine(ColumnNames.Column289).AppendLine(ColumnNames.Column255).AppendLine(ColumnNames.Column221)
                                        .AppendLine(ColumnNames.Column290).AppendLine(ColumnNames.Column265).AppendLine(ColumnNames.Column227).AppendLine(ColumnNames.Column228)
                                        .AppendLine(ColumnNames.Column229).AppendLine(ColumnNames.Column230).AppendLine(ColumnNames.Column235).AppendLine(ColumnNames.Column233)
                                        .AppendLine(ColumnNames.Column291).AppendLine(ColumnNames.Column234).AppendLine(ColumnNames.Column292).AppendLine(ColumnNames.Column293)
                                        .AppendLine(ColumnNames.Column294).AppendLine(ColumnNames.Column049).AppendLine(ColumnNames.Column050).AppendLine(ColumnNames.Column122)
                                        .AppendLine(ColumnNames.Column123).AppendLine(ColumnNames.Column180)
                                        .AppendLine(ColumnNames.ListEnd)
                                        .AppendLine(string.Concat(ColumnNames.FirstValue, EscapeLiteral(request.TextItem28()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem25()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem03()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem24()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem09()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem02()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem06()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem13()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem18()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem12()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem16()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem15()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem19()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem17()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem08()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, request.NumericItem04()))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, request.NumericItem01()))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, request.NumericItem03()))
                                        .AppendLine(string.Format(ColumnNames.AltNumberFormat, request.NumericItem02()))
                                        .AppendLine(string.Concat(ColumnNames.PlainValue, request.TextItem01()))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem07()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem05()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem04()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem21()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem20()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem23()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem22()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, request.NumericItem06()))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, request.NumericItem07()))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem14()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem11()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem10()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem27()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(request.TextItem26()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, request.NumericItem05()))
                                        .AppendLine(ColumnNames.ListEnd);
                                    // The reading insert's result drives the break check and the
                                    // snapshot stage.
                                    result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                    // Exactly zero stops the reading loop; a negative value
                                    // continues to the next record.
                                    if (result == 0)
                                    {
                                        // Leaves with result 0, skipping snapshots, preferences
                                        // and the commit.
                                        break;
                                    }
                                }

                                // Snapshot stage, nested inside the reading check. It runs only
                                // when the last reading insert left result positive.
                                if (result > 0)
                                {
                                    // Same pattern as entries and geometry: the INSERT, a stop on
                                    // any result of 0 or below, and a FlagCommand when Label12
                                    // equals FlagValue.
                                    foreach (SnapshotRecord snapshot in context.Sender.Connection.SnapshotRecords)
                                    {
                                        // A new PageCommandRunner per snapshot. It holds the
                                        // record for the insert and for the flag command's
                                        // callback.
                                        PageCommandRunner snapshotRunner = new PageCommandRunner();
                                        // The snapshot becomes the runner's Record; all values
                                        // below are read through it.
                                        snapshotRunner.Record = snapshot;
                                        // SetLabel09 stamps Label49, which is read back with
                                        // GetLabel09 as the third value.
                                        snapshotRunner.Record.SetLabel09(context.Sender.Connection.Measurement.Label49());
                                        // Snapshot INSERT. GetLabel01 to GetLabel14 are escaped
                                        // text, and GetMeasure01 to GetMeasure07 use NumberFormat.
                                        // They appear in column order, not numeric order.
                                        query = new StringBuilder()
                                            .AppendLine(ColumnNames.SnapshotInsert)
                                            .AppendLine(ColumnNames.Column001).AppendLine(ColumnNames.Column002).AppendLine(ColumnNames.Column241).AppendLine(ColumnNames.Column242)
                                            .AppendLine(ColumnNames.Column006).AppendLine(ColumnNames.Column191).AppendLine(ColumnNames.Column283).AppendLine(ColumnNames.Column284)
                                            .AppendLine(ColumnNames.Column217).AppendLine(ColumnNames.Column255).AppendLine(ColumnNames.Column221).AppendLine(ColumnNames.Column265)
                                            .AppendLine(ColumnNames.Column049).AppendLine(ColumnNames.Column050).AppendLine(ColumnNames.Column292).AppendLine(ColumnNames.Column293)
                                            .AppendLine(ColumnNames.Column294).AppendLine(ColumnNames.Column281).AppendLine(ColumnNames.Column282).AppendLine(ColumnNames.Column180)
                                            .AppendLine(ColumnNames.ListEnd)
                                            .AppendLine(string.Concat(ColumnNames.FirstValue, EscapeLiteral(snapshotRunner.Record.GetLabel14()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(snapshotRunner.Record.GetLabel11()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(snapshotRunner.Record.GetLabel09()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(snapshotRunner.Record.GetLabel05()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(snapshotRunner.Record.GetLabel13()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(snapshotRunner.Record.GetLabel10()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(snapshotRunner.Record.GetLabel12()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(snapshotRunner.Record.GetLabel06()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(snapshotRunner.Record.GetLabel08()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(snapshotRunner.Record.GetLabel01()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, snapshotRunner.Record.GetMeasure03()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, snapshotRunner.Record.GetMeasure01()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, snapshotRunner.Record.GetMeasure02()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(snapshotRunner.Record.GetLabel04()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(snapshotRunner.Record.GetLabel03()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, snapshotRunner.Record.GetMeasure06()))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, snapshotRunner.Record.GetMeasure07()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(snapshotRunner.Record.GetLabel07()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, snapshotRunner.Record.GetMeasure04()))
                                            .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(snapshotRunner.Record.GetLabel02()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Format(ColumnNames.NumberFormat, snapshotRunner.Record.GetMeasure05()))
                                            .AppendLine(ColumnNames.ListEnd);
                                        // The snapshot insert's result is stored and checked
                                        // immediately below.
                                        result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                        // Any non-positive result ends the snapshot loop before
                                        // that record's flag command.
                                        if (result <= 0)
                                        {
                                            // Leaves with result at 0 or below, so the preference
                                            // stage and the commit are skipped.
                                            break;
                                        }

                                        // Example: a snapshot whose GetLabel12 equals FlagValue
                                        // gets FlagCommand after its insert; any other value skips
                                        // it.
                                        if (snapshotRunner.Record.GetLabel12() == ColumnNames.FlagValue)
                                        {
                                            // The runner's ExecuteAsync goes in the command slot,
                                            // and the result is discarded.
                                            await ExecuteWithRetryAsync(ColumnNames.FlagCommand, connection, transaction, snapshotRunner.ExecuteAsync, null, 0);
                                        }
                                    }
                                }
                            }

                            // Preference stage. It runs only if the reading and snapshot stages
                            // left result positive.
                            if (result > 0)
                            {
                                // For each preference: work out a status, run a query with
                                // ExceptionStep's reader, INSERT the row, and, when the amount is
                                // negative, run an UPDATE and possibly a follow-up. Any insert
                                // result of 0 or below ends the loop.
                                foreach (UserPreferences preferences in context.Sender.Connection.Preferences)
                                {
                                    // A new ExceptionStep per preference record. It carries the
                                    // page, the context and the Key checked later.
                                    ExceptionStep pageStep = new ExceptionStep();
                                    // The step gets the shared context. Step was not reset for
                                    // this loop.
                                    pageStep.Context = context;
                                    // The preference record becomes the step's Page; every value
                                    // below is read through pageStep.Page.
                                    pageStep.Page = preferences;
                                    // SetText9 stamps the measurement's Label49. GetText9 then
                                    // appears in the query condition, as the third insert value
                                    // and in the negative-amount update.
                                    pageStep.Page.SetText9(pageStep.Context.Sender.Connection.Measurement.Label49());

                                    // status defaults to DefaultStatus() and is changed only by
                                    // the three cases below.
                                    string status = ColumnNames.DefaultStatus();
                                    // Key starts as DefaultStatus(). It is checked again only
                                    // after ReadPageAsync has been given this step, and decides
                                    // whether the follow-up command runs.
                                    pageStep.Key = ColumnNames.DefaultStatus();
                                    // Text10 is read once and drives the status mapping. It is
                                    // also written unchanged as an insert value further down.
                                    string currentStatus = pageStep.Page.GetText10();
                                    // Status1 and Status2 swap. Example: a current status of
                                    // Status1 makes status Status2.
                                    if (currentStatus == ColumnNames.Status1)
                                    {
                                        // Status1 maps to Status2.
                                        status = ColumnNames.Status2;
                                    }
                                    else if (currentStatus == ColumnNames.Status2)
                                    {
                                        // Status2 maps back to Status1.
                                        status = ColumnNames.Status1;
                                    }
                                    else if (currentStatus == ColumnNames.Status3 || currentStatus == ColumnNames.Status4)
                                    {
                                        // Status3 and Status4 both map to Status5. Any other
                                        // current value keeps DefaultStatus().
                                        status = ColumnNames.Status5;
                                    }

                                    // The preference query is made of PreferencesQuery and nine
                                    // fixed lines, then the mapped status in
                                    // PreferencesStatusCondition. After WhereClause come the
                                    // conditions on Text14, Text12 and Text9, all escaped and
                                    // closed by ValueEnd.
                                    query = new StringBuilder()
                                        .AppendLine(ColumnNames.PreferencesQuery)
                                        .AppendLine(ColumnNames.PreferencesQueryLine1).AppendLine(ColumnNames.PreferencesQueryLine2).AppendLine(ColumnNames.PreferencesQueryLine3)
                                        .AppendLine(ColumnNames.PreferencesQueryLine4).AppendLine(ColumnNames.PreferencesQueryLine5).AppendLine(ColumnNames.PreferencesQueryLine6)
                                        .AppendLine(ColumnNames.PreferencesQueryLine7).AppendLine(ColumnNames.PreferencesQueryLine8).AppendLine(ColumnNames.PreferencesQueryLine9)
                                        .AppendLine(string.Concat(ColumnNames.PreferencesStatusCondition, EscapeLiteral(status), ColumnNames.ValueEnd))
                                        .AppendLine(ColumnNames.WhereClause)
                                        .AppendLine(string.Concat(ColumnNames.PreferencesCondition1, EscapeLiteral(pageStep.Page.GetText14()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.PreferencesCondition2, EscapeLiteral(pageStep.Page.GetText12()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.PreferencesCondition3, EscapeLiteral(pageStep.Page.GetText9()), ColumnNames.ValueEnd));
                                    // ReadPageAsync goes in the reader slot. The return value is
                                    // discarded, so this query cannot stop the loop or the commit
                                    // unless it throws.
                                    await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, pageStep.ReadPageAsync, 0);

                                    // Preference INSERT. Unlike the other inserts,
                                    // PreferencesValues is appended after ListEnd, and the first
                                    // value uses PreferencesFirstValue instead of FirstValue; the
                                    // rest use NextValue. Only GetAmount goes through
                                    // NumberFormat. The values must stay in the order of the
                                    // column list above them.
                                    query = new StringBuilder()
                                        .AppendLine(ColumnNames.PreferencesInsert)
                                        .AppendLine(ColumnNames.Column001).AppendLine(ColumnNames.Column002).AppendLine(ColumnNames.Column006).AppendLine(ColumnNames.Column241)
                                        .AppendLine(ColumnNames.Column242).AppendLine(ColumnNames.Column295).AppendLine(ColumnNames.Column189).AppendLine(ColumnNames.Column190)
                                        .AppendLine(ColumnNames.Column254).AppendLine(ColumnNames.Column227).AppendLine(ColumnNames.Column229).AppendLine(ColumnNames.Column221)
                                        .AppendLine(ColumnNames.Column222).AppendLine(ColumnNames.Column209)
                                        .AppendLine(ColumnNames.ListEnd)
                                        .AppendLine(ColumnNames.PreferencesValues)
                                        .AppendLine(string.Concat(ColumnNames.PreferencesFirstValue, EscapeLiteral(pageStep.Page.GetText14()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(pageStep.Page.GetText12()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(pageStep.Page.GetText9()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(pageStep.Page.GetText11()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(pageStep.Page.GetText8()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(pageStep.Page.GetText13()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(pageStep.Page.GetText10()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(pageStep.Page.GetText2()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(pageStep.Page.GetText3()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(pageStep.Page.GetText6()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(pageStep.Page.GetText1()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(pageStep.Page.GetText4()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Format(ColumnNames.NumberFormat, pageStep.Page.GetAmount()))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(pageStep.Page.GetText5()), ColumnNames.ValueEnd))
                                        .AppendLine(string.Concat(ColumnNames.NextValue, EscapeLiteral(pageStep.Page.GetText7()), ColumnNames.ValueEnd))
                                        .AppendLine(ColumnNames.ListEnd);
                                    // The preference insert's result is the one that reaches the
                                    // final commit check when this is the last stage to run.
                                    result = await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);
                                    // Any non-positive result ends the preference loop, skipping
                                    // this record's update and follow-up.
                                    if (result <= 0)
                                    {
                                        // Leaves with result at 0 or below, so the commit is
                                        // skipped.
                                        break;
                                    }

                                    // Only a strictly negative amount triggers the update. An
                                    // amount of 0 does not, and neither does a positive one.
                                    if (pageStep.Page.GetAmount() < 0d)
                                    {
                                        // The update is PreferencesUpdate and
                                        // PreferencesUpdateLine, then a date from DateTime.Now in
                                        // local time formatted with DateTimeFormat(). Its WHERE
                                        // clause matches Text14, Text9, Text2 and Text3, a
                                        // different key set from the query above, which used
                                        // Text14, Text12 and Text9.
                                        query = new StringBuilder()
                                            .AppendLine(ColumnNames.PreferencesUpdate)
                                            .AppendLine(ColumnNames.PreferencesUpdateLine)
                                            .AppendLine(string.Concat(ColumnNames.PreferencesUpdateDate, DateTime.Now.ToString(ColumnNames.DateTimeFormat()), ColumnNames.ValueEnd))
                                            .AppendLine(ColumnNames.WhereClause)
                                            .AppendLine(string.Concat(ColumnNames.PreferencesUpdateCondition1, EscapeLiteral(pageStep.Page.GetText14()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.PreferencesUpdateCondition2, EscapeLiteral(pageStep.Page.GetText9()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.PreferencesUpdateCondition3, EscapeLiteral(pageStep.Page.GetText2()), ColumnNames.ValueEnd))
                                            .AppendLine(string.Concat(ColumnNames.PreferencesUpdateCondition4, EscapeLiteral(pageStep.Page.GetText3()), ColumnNames.ValueEnd));
                                        // The update's return value is discarded; it does not
                                        // affect result or the loop.
                                        await ExecuteWithRetryAsync(query.ToString(), connection, transaction, null, null, 0);

                                        // Key is read as it stands after ReadPageAsync had the
                                        // step. The follow-up runs only when Key is neither null
                                        // nor empty.
                                        if (!StringExtensions.IsNullOrEmpty(pageStep.Key))
                                        {
                                            // PreferencesFollowUp is fixed text. ExecutePageAsync
                                            // goes in the command slot, and its result is
                                            // discarded.
                                            await ExecuteWithRetryAsync(ColumnNames.PreferencesFollowUp, connection, transaction, pageStep.ExecutePageAsync, null, 0);
                                        }
                                    }
                                }
                            }

                            // The single commit point. It runs only when the last stored result is
                            // positive; every stage gate, break or exception path above leads past
                            // it.
                            if (result > 0)
                            {
                                // Commits every statement issued in this call at once. Nothing
                                // written earlier in this method is committed before this line.
                                transaction.Commit();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs the exception, formatted with InstallErrorFormat, at Error level.
                        // The transaction block has already been left without Commit, so none of
                        // its statements are committed.
                        Logger.Write(string.Format(ColumnNames.InstallErrorFormat, ex), Logger.LogLevel.Error, false);
                        // Forces a return of 0, whatever the last statement returned before the
                        // exception.
                        result = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only for failures outside the transaction block, such as creating,
                // opening or disposing the connection. The message uses ConnectionErrorFormat().
                Logger.Write(string.Format(ColumnNames.ConnectionErrorFormat(), ex), Logger.LogLevel.Error, false);
                // A connection failure also returns 0, so callers cannot tell it apart from a
                // failed statement by the return value alone.
                result = 0;
            }

            // Returns 0 after any caught exception; otherwise it returns the last stored result,
            // whose sign matches whether Commit ran.
            return result;
        }
    }
}
