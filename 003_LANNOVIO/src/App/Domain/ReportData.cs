using System.Collections.Generic;
using Records;

namespace App.Domain
{
    /// <summary>
    /// The order being booked: one header and the lists of lines, payments and notes that go with
    /// it. Most lists are reached both by a Get method and by a property. Items and payments read
    /// back from the database (GetLoadedItems, GetLoadedPayments) are kept apart from the ones
    /// added for this booking.
    /// </summary>
    public class ReportData
    {
        private EOKDcResultCode error_code;

        private bool complete;

        private MeasurementRecord m_header;

        private TableQrSettings m_tableQr;

        private List<ValueRecord> m_values = new List<ValueRecord>();

        private List<ValueRecord> m_loadedValues = new List<ValueRecord>();

        private List<PaymentRecord> m_payments = new List<PaymentRecord>();

        private List<PaymentRecord> m_loadedPayments = new List<PaymentRecord>();

        private List<LabelRecord> m_labels = new List<LabelRecord>();

        private List<MeasurementRecord2> m_entries = new List<MeasurementRecord2>();

        private List<Settings> m_settings = new List<Settings>();

        private List<GeometryRecord> m_geometries = new List<GeometryRecord>();

        private List<JournalRecord> m_journals = new List<JournalRecord>();

        private List<ReadingRecord> m_readings = new List<ReadingRecord>();

        private List<SnapshotRecord> m_snapshots = new List<SnapshotRecord>();

        private List<UserPreferences> m_preferences = new List<UserPreferences>();

        private List<MeasurementRecord> m_measurementMatches = new List<MeasurementRecord>();

        private List<TableQrSettings> m_tableQrMatches = new List<TableQrSettings>();

        private Dictionary<string, double> m_weights = new Dictionary<string, double>();

        internal Dictionary<string, int> counters = new Dictionary<string, int>();

        private int offset;

        private int lineNumber;

        private int priority;

        private int length;

        private int rowCount;

        private int pageSize;

        private int columnCount;

        private string title = a.ColumnNames.ems();

        internal EOKDcResultCode GetResultCode() { return error_code; }

        internal void SetResultCode(EOKDcResultCode value) { error_code = value; }

        internal bool IsComplete() { return complete; }

        internal void SetComplete(bool value) { complete = value; }

        /// <summary>
        /// Returns null until a header is set.
        /// </summary>
        internal MeasurementRecord GetHeader() { return m_header; }

        internal void SetHeader(MeasurementRecord value) { m_header = value; }

        internal MeasurementRecord Measurement { get { return m_header; } set { m_header = value; } }

        internal List<ValueRecord> ValueRecords { get { return m_values; } }

        internal List<ValueRecord> GetItems() { return m_values; }

        internal List<ValueRecord> GetLoadedItems() { return m_loadedValues; }

        internal List<PaymentRecord> PaymentRecords { get { return m_payments; } }

        internal List<PaymentRecord> GetPayments() { return m_payments; }

        internal List<PaymentRecord> GetLoadedPayments() { return m_loadedPayments; }

        internal TableQrSettings TableQr { get { return m_tableQr; } set { m_tableQr = value; } }

        internal TableQrSettings GetTableQrSettings() { return m_tableQr; }

        internal void SetTableQrSettings(TableQrSettings value) { m_tableQr = value; }

        internal List<LabelRecord> LabelRecords { get { return m_labels; } }

        internal List<LabelRecord> GetLabels() { return m_labels; }

        internal List<MeasurementRecord2> EntryRecords { get { return m_entries; } }

        internal List<MeasurementRecord2> GetMeasurements() { return m_entries; }

        internal List<Settings> SettingsRecords { get { return m_settings; } }

        internal List<Settings> GetSettings() { return m_settings; }

        internal List<GeometryRecord> GeometryRecords { get { return m_geometries; } }

        internal List<GeometryRecord> GetGeometries() { return m_geometries; }

        internal List<JournalRecord> JournalRecords { get { return m_journals; } }

        internal List<JournalRecord> GetJournals() { return m_journals; }

        internal List<ReadingRecord> ReadingRecords { get { return m_readings; } }

        internal List<ReadingRecord> GetReadings() { return m_readings; }

        internal List<SnapshotRecord> SnapshotRecords { get { return m_snapshots; } }

        internal List<SnapshotRecord> GetSnapshots() { return m_snapshots; }

        internal List<UserPreferences> Preferences { get { return m_preferences; } }

        internal List<UserPreferences> GetPreferences() { return m_preferences; }

        internal List<MeasurementRecord> MeasurementMatches { get { return m_measurementMatches; } }

        internal List<TableQrSettings> TableQrMatches { get { return m_tableQrMatches; } }

        internal Dictionary<string, double> GetWeights() { return m_weights; }

        internal void SetWeights(Dictionary<string, double> value) { m_weights = value; }

        internal int GetOffset() { return offset; }

        internal void SetOffset(int value) { offset = value; }

        internal int GetLineNumber() { return lineNumber; }

        internal void SetLineNumberValue(int value) { lineNumber = value; }

        internal int GetPriority() { return priority; }

        internal void SetPriority(int value) { priority = value; }

        internal int GetLength() { return length; }

        internal void SetLength(int value) { length = value; }

        internal int GetRowCount() { return rowCount; }

        internal void SetRowCount(int value) { rowCount = value; }

        internal int GetPageSize() { return pageSize; }

        internal void SetPageSize(int value) { pageSize = value; }

        internal int GetColumnCount() { return columnCount; }

        internal void SetColumnCount(int value) { columnCount = value; }

        internal string GetTitle() { return title; }

        internal void SetTitle(string value) { title = value; }
    }
}
