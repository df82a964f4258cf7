/*
 * Holds one record of thirteen double slots and fourteen string slots. Each slot can be reached
 * two ways: through numbered getter and setter methods, and through column-named properties that
 * read and write the very same private fields. Because both forms share storage, a write through
 * either one is seen by the other; setting PAY_AMT to 12.5 makes NumericValue01() return 12.5.
 * Every accessor is a direct field read or assignment with no conversion, validation or copying,
 * so calls may come in any order. The class derives from App.Domain.RecordBase and adds no
 * constructor logic.
 */
using a;

namespace Records
{
    internal class MeasurementRecord2:App.Domain.RecordBase
    {
        /// <summary>
        /// Numeric slots have no initializer, so each reads 0.0 until a setter or a column-named
        /// property assigns it. A read cannot tell an unset slot from a stored zero.
        /// </summary>
        private double numericValue01;
        private double numericValue02;
        private double numericValue03;
        private double numericValue04;
        private double numericValue05;
        private double numericValue06;
        private double numericValue07;
        private double numericValue08;
        private double numericValue09;
        private double numericValue10;
        private double numericValue11;
        private double numericValue12;
        private double numericValue13;

        /// <summary>
        /// Each text slot is filled by its own call to ColumnNames.ems() when an instance is built,
        /// so a new record starts with that value in all fourteen slots rather than the language
        /// default for strings.
        /// </summary>
        private string textValue01 = ColumnNames.ems();
        private string textValue02 = ColumnNames.ems();
        private string textValue03 = ColumnNames.ems();
        private string textValue04 = ColumnNames.ems();
        private string textValue05 = ColumnNames.ems();
        private string textValue06 = ColumnNames.ems();
        private string textValue07 = ColumnNames.ems();
        private string textValue08 = ColumnNames.ems();
        private string textValue09 = ColumnNames.ems();
        private string textValue10 = ColumnNames.ems();
        private string textValue11 = ColumnNames.ems();
        private string textValue12 = ColumnNames.ems();
        private string textValue13 = ColumnNames.ems();
        private string textValue14 = ColumnNames.ems();

        /// <summary>
        /// The body is empty; all initial state comes from the field initializers above, which run
        /// before it.
        /// </summary>
        public MeasurementRecord2()
        {
        }

        /// <summary>
        /// These are ordinary methods called with parentheses, as in TextValue01(), not properties.
        /// </summary>
        internal string TextValue01()
        {
            return this.textValue01;
        }

        /// <summary>
        /// Setters store their argument as given, null included, with no trimming or length check,
        /// and getters return the stored reference unchanged.
        /// </summary>
        internal void SetTextValue01(string obj)
        {
            this.textValue01 = obj;
        }

        internal double NumericValue01()
        {
            return this.numericValue01;
        }

        /// <summary>
        /// Any double is stored as is, including negative values, NaN and infinities; nothing here
        /// enforces a range for amounts.
        /// </summary>
        internal void SetNumericValue01(double obj)
        {
            this.numericValue01 = obj;
        }

        internal string TextValue02()
        {
            return this.textValue02;
        }

        internal void SetTextValue02(string obj)
        {
            this.textValue02 = obj;
        }

        internal double NumericValue02()
        {
            return this.numericValue02;
        }

        internal void SetNumericValue02(double obj)
        {
            this.numericValue02 = obj;
        }

        internal string TextValue03()
        {
            return this.textValue03;
        }

        internal void SetTextValue03(string obj)
        {
            this.textValue03 = obj;
        }

        /// <summary>
        /// Accessors are not declared in slot order (TextValue03 and TextValue04 come before
        /// NumericValue03), so find a slot by its name, not by its position in the class.
        /// </summary>
        internal string TextValue04()
        {
            return this.textValue04;
        }

        internal void SetTextValue04(string obj)
        {
            this.textValue04 = obj;
        }

        internal double NumericValue03()
        {
            return this.numericValue03;
        }

        internal void SetNumericValue03(double obj)
        {
            this.numericValue03 = obj;
        }

        internal double NumericValue04()
        {
            return this.numericValue04;
        }

        internal void SetNumericValue04(double obj)
        {
            this.numericValue04 = obj;
        }

        internal double NumericValue05()
        {
            return this.numericValue05;
        }

        internal void SetNumericValue05(double obj)
        {
            this.numericValue05 = obj;
        }

        internal double NumericValue06()
        {
            return this.numericValue06;
        }

        internal void SetNumericValue06(double obj)
        {
            this.numericValue06 = obj;
        }

        internal double NumericValue07()
        {
            return this.numericValue07;
        }

        internal void SetNumericValue07(double obj)
        {
            this.numericValue07 = obj;
        }

        internal string TextValue05()
        {
            return this.textValue05;
        }

        internal void SetTextValue05(string obj)
        {
            this.textValue05 = obj;
        }

        internal string TextValue06()
        {
            return this.textValue06;
        }

        internal void SetTextValue06(string obj)
        {
            this.textValue06 = obj;
        }

        internal double NumericValue08()
        {
            return this.numericValue08;
        }

        internal void SetNumericValue08(double obj)
        {
            this.numericValue08 = obj;
        }

        internal double NumericValue09()
        {
            return this.numericValue09;
        }

        internal void SetNumericValue09(double obj)
        {
            this.numericValue09 = obj;
        }

        internal double NumericValue10()
        {
            return this.numericValue10;
        }

        internal void SetNumericValue10(double obj)
        {
            this.numericValue10 = obj;
        }

        internal string TextValue07()
        {
            return this.textValue07;
        }

        internal void SetTextValue07(string obj)
        {
            this.textValue07 = obj;
        }

        internal double NumericValue11()
        {
            return this.numericValue11;
        }

        internal void SetNumericValue11(double obj)
        {
            this.numericValue11 = obj;
        }

        internal string TextValue08()
        {
            return this.textValue08;
        }

        internal void SetTextValue08(string obj)
        {
            this.textValue08 = obj;
        }

        internal string TextValue09()
        {
            return this.textValue09;
        }

        internal void SetTextValue09(string obj)
        {
            this.textValue09 = obj;
        }

        internal string TextValue10()
        {
            return this.textValue10;
        }

        internal void SetTextValue10(string obj)
        {
            this.textValue10 = obj;
        }

        internal string TextValue11()
        {
            return this.textValue11;
        }

        internal void SetTextValue11(string obj)
        {
            this.textValue11 = obj;
        }

        internal string TextValue12()
        {
            return this.textValue12;
        }

        internal void SetTextValue12(string obj)
        {
            this.textValue12 = obj;
        }

        internal string TextValue13()
        {
            return this.textValue13;
        }

        internal void SetTextValue13(string obj)
        {
            this.textValue13 = obj;
        }

        internal string TextValue14()
        {
            return this.textValue14;
        }

        internal void SetTextValue14(string obj)
        {
            this.textValue14 = obj;
        }

        internal double NumericValue12()
        {
            return this.numericValue12;
        }

        internal void SetNumericValue12(double obj)
        {
            this.numericValue12 = obj;
        }

        internal double NumericValue13()
        {
            return this.numericValue13;
        }

        internal void SetNumericValue13(double obj)
        {
            this.numericValue13 = obj;
        }

    

        // Column-name accessors over the fields above.

        internal string STORE_CD { get { return this.textValue14; } set { this.textValue14 = value; } }

        /// <summary>
        /// Each column-named property aliases one numbered slot, and slot numbers do not follow
        /// column meaning: STORE_CD is textValue14, POS_NO is textValue11 and OP_DATE is
        /// textValue01. Assigning POS_NO = "3" and then calling TextValue11() returns "3".
        /// </summary>
        internal string POS_NO { get { return this.textValue11; } set { this.textValue11 = value; } }

        internal string SALE_DATE { get { return this.textValue08; } set { this.textValue08 = value; } }

        /// <summary>
        /// Text slots 03, 04, 06 and 10 have no column-named property, so only their numbered
        /// methods reach them.
        /// </summary>
        internal string LINE_NO { get { return this.textValue07; } set { this.textValue07 = value; } }

        internal string LINE_FG { get { return this.textValue13; } set { this.textValue13 = value; } }

        internal string IN_DATE { get { return this.textValue09; } set { this.textValue09 = value; } }

        internal string PAY_TYPE { get { return this.textValue12; } set { this.textValue12 = value; } }

        internal string CORNER_CD { get { return this.textValue02; } set { this.textValue02 = value; } }

        /// <summary>
        /// Amount properties use numericValue01, 12, 13 and 05. The other nine numeric slots (02–04
        /// and 06–11) have no column name and are reachable only through their numbered methods.
        /// </summary>
        internal double PAY_AMT { get { return this.numericValue01; } set { this.numericValue01 = value; } }

        /// <summary>
        /// Amounts are stored independently, and no property derives one from another. After
        /// PAY_AMT = 100 and VAT_AMT = 10, PAY_AMT still returns 100, so each amount must be set on
        /// its own.
        /// </summary>
        internal double SVC_TIP_AMT { get { return this.numericValue12; } set { this.numericValue12 = value; } }

        internal double VAT_AMT { get { return this.numericValue13; } set { this.numericValue13 = value; } }

        /// <summary>
        /// OP_DATE and OLD_OP_NO also exist on ReadingRecord but sit in different slots there
        /// (textItem11 and textItem10). Copying values between the two classes by slot number would
        /// therefore move them into other columns.
        /// </summary>
        internal string OP_DATE { get { return this.textValue01; } set { this.textValue01 = value; } }

        internal string OLD_OP_NO { get { return this.textValue05; } set { this.textValue05 = value; } }

        /// <summary>
        /// NO_VAT_AMT is the one shared column whose slot number matches in both records:
        /// numericValue05 here and numericItem05 in ReadingRecord.
        /// </summary>
        internal double NO_VAT_AMT { get { return this.numericValue05; } set { this.numericValue05 = value; } }
    }
}
