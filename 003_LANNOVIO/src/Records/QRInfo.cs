using a;
using App.Domain;

namespace Records
{
    /// <summary>
    /// Fourteen positional text lines, each starting empty so readers never see null.
    /// </summary>
    internal class TableQrSettings : RecordBase
    {
        internal string Line1 { get; set; } = ColumnNames.EMPTY;

        internal string Line2 { get; set; } = ColumnNames.EMPTY;

        internal string Line3 { get; set; } = ColumnNames.EMPTY;

        internal string Line4 { get; set; } = ColumnNames.EMPTY;

        internal string Line5 { get; set; } = ColumnNames.EMPTY;

        internal string Line6 { get; set; } = ColumnNames.EMPTY;

        internal string Line7 { get; set; } = ColumnNames.EMPTY;

        internal string Line8 { get; set; } = ColumnNames.EMPTY;

        internal string Line9 { get; set; } = ColumnNames.EMPTY;

        internal string Line10 { get; set; } = ColumnNames.EMPTY;

        internal string Line11 { get; set; } = ColumnNames.EMPTY;

        internal string Line12 { get; set; } = ColumnNames.EMPTY;

        internal string Line13 { get; set; } = ColumnNames.EMPTY;

        internal string Line14 { get; set; } = ColumnNames.EMPTY;

        // Line11 is the external order number.
        internal string GetExternalOrderNo() { return Line11; }
    }

    /// <summary>
    /// Flat payment record: the text and note fields start empty rather than null, while the
    /// amounts and Quantity start at zero.
    /// </summary>
    internal class PaymentRecord : RecordBase
    {
        internal string Text1 { get; set; } = ColumnNames.EMPTY;

        internal string Text2 { get; set; } = ColumnNames.EMPTY;

        internal string Text3 { get; set; } = ColumnNames.EMPTY;

        internal string Text4 { get; set; } = ColumnNames.EMPTY;

        internal string Text5 { get; set; } = ColumnNames.EMPTY;

        internal string Text6 { get; set; } = ColumnNames.EMPTY;

        internal string Text7 { get; set; } = ColumnNames.EMPTY;

        internal string Text8 { get; set; } = ColumnNames.EMPTY;

        internal string Text9 { get; set; } = ColumnNames.EMPTY;

        internal string Text10 { get; set; } = ColumnNames.EMPTY;

        internal string Text11 { get; set; } = ColumnNames.EMPTY;

        internal string Text12 { get; set; } = ColumnNames.EMPTY;

        internal string Text13 { get; set; } = ColumnNames.EMPTY;

        internal string Text14 { get; set; } = ColumnNames.EMPTY;

        internal string Text15 { get; set; } = ColumnNames.EMPTY;

        internal string Text16 { get; set; } = ColumnNames.EMPTY;

        internal string Text17 { get; set; } = ColumnNames.EMPTY;

        /// <summary>
        /// The amounts are doubles, so sums of currency values can show binary rounding, for
        /// example 0.1 + 0.2 giving 0.30000000000000004.
        /// </summary>
        internal double Amount1 { get; set; }

        internal double Amount2 { get; set; }

        internal double Amount3 { get; set; }

        internal double Amount4 { get; set; }

        internal double Amount5 { get; set; }

        internal double Amount6 { get; set; }

        internal int Quantity { get; set; }

        internal string Note1 { get; set; } = ColumnNames.EMPTY;

        internal string Note2 { get; set; } = ColumnNames.EMPTY;

        internal string Note3 { get; set; } = ColumnNames.EMPTY;

        internal string Note4 { get; set; } = ColumnNames.EMPTY;

        internal string Note5 { get; set; } = ColumnNames.EMPTY;

        internal string Note6 { get; set; } = ColumnNames.EMPTY;

        internal string Note7 { get; set; } = ColumnNames.EMPTY;
    }
}
