using a;

namespace Records
{
    internal class ReadingRecord:App.Domain.RecordBase
    {
        /// <summary>
        /// Numeric slots default to 0.0 until assigned, so an unset amount is indistinguishable
        /// from a stored zero.
        /// </summary>
        private double numericItem01;
        private double numericItem02;
        private double numericItem03;
        private double numericItem04;
        private double numericItem05;
        private double numericItem06;
        private double numericItem07;

        /// <summary>
        /// Each of the twenty-eight text slots is initialized by its own ColumnNames.ems() call as
        /// the instance is built, so every text column starts with that value instead of the
        /// language default.
        /// </summary>
        private string textItem01 = ColumnNames.ems();
        private string textItem02 = ColumnNames.ems();
        private string textItem03 = ColumnNames.ems();
        private string textItem04 = ColumnNames.ems();
        private string textItem05 = ColumnNames.ems();
        private string textItem06 = ColumnNames.ems();
        private string textItem07 = ColumnNames.ems();
        private string textItem08 = ColumnNames.ems();
        private string textItem09 = ColumnNames.ems();
        private string textItem10 = ColumnNames.ems();
        private string textItem11 = ColumnNames.ems();
        private string textItem12 = ColumnNames.ems();
        private string textItem13 = ColumnNames.ems();
        private string textItem14 = ColumnNames.ems();
        private string textItem15 = ColumnNames.ems();
        private string textItem16 = ColumnNames.ems();
        private string textItem17 = ColumnNames.ems();
        private string textItem18 = ColumnNames.ems();
        private string textItem19 = ColumnNames.ems();
        private string textItem20 = ColumnNames.ems();
        private string textItem21 = ColumnNames.ems();
        private string textItem22 = ColumnNames.ems();
        private string textItem23 = ColumnNames.ems();
        private string textItem24 = ColumnNames.ems();
        private string textItem25 = ColumnNames.ems();
        private string textItem26 = ColumnNames.ems();
        private string textItem27 = ColumnNames.ems();
        private string textItem28 = ColumnNames.ems();

        /// <summary>
        /// The body is empty; initial state comes only from the field initializers, which run
        /// before it.
        /// </summary>
        public ReadingRecord()
        {
        }

        /// <summary>
        /// The NumericItem accessors are plain methods. Callers
        /// write NumericItem01() and SetNumericItem01(x), not property syntax.
        /// </summary>
        internal double NumericItem01()
        {
            return this.numericItem01;
        }

        /// <summary>
        /// Numeric setters accept any double, including negatives, NaN and infinities, and store it
        /// unchanged.
        /// </summary>
        internal void SetNumericItem01(double obj)
        {
            this.numericItem01 = obj;
        }

        internal string TextItem01()
        {
            return this.textItem01;
        }

        /// <summary>
        /// Text setters store the given reference as is, null included, with no trimming or format
        /// check.
        /// </summary>
        internal void SetTextItem01(string obj)
        {
            this.textItem01 = obj;
        }

        internal double NumericItem02()
        {
            return this.numericItem02;
        }

        internal void SetNumericItem02(double obj)
        {
            this.numericItem02 = obj;
        }

        internal double NumericItem03()
        {
            return this.numericItem03;
        }

        internal void SetNumericItem03(double obj)
        {
            this.numericItem03 = obj;
        }

        internal string TextItem02()
        {
            return this.textItem02;
        }

        internal void SetTextItem02(string obj)
        {
            this.textItem02 = obj;
        }

        /// <summary>
        /// textItem03 is the slot GetValue converts. SetTextItem03 and SetRawText both write it, so
        /// either call changes what GetValue returns next.
        /// </summary>
        internal string TextItem03()
        {
            return this.textItem03;
        }

        internal void SetTextItem03(string obj)
        {
            this.textItem03 = obj;
        }

        internal string TextItem04()
        {
            return this.textItem04;
        }

        internal void SetTextItem04(string obj)
        {
            this.textItem04 = obj;
        }

        internal string TextItem05()
        {
            return this.textItem05;
        }

        internal void SetTextItem05(string obj)
        {
            this.textItem05 = obj;
        }

        internal string TextItem06()
        {
            return this.textItem06;
        }

        internal void SetTextItem06(string obj)
        {
            this.textItem06 = obj;
        }

        internal double NumericItem04()
        {
            return this.numericItem04;
        }

        /// <summary>
        /// numericItem04 backs READ_AMT. It is never filled from textItem03, so after
        /// SetRawText("7") on a fresh record GetValue reflects that text while READ_AMT still
        /// returns 0.
        /// </summary>
        internal void SetNumericItem04(double obj)
        {
            this.numericItem04 = obj;
        }

        internal string TextItem07()
        {
            return this.textItem07;
        }

        internal void SetTextItem07(string obj)
        {
            this.textItem07 = obj;
        }

        internal string TextItem08()
        {
            return this.textItem08;
        }

        internal void SetTextItem08(string obj)
        {
            this.textItem08 = obj;
        }

        internal string TextItem09()
        {
            return this.textItem09;
        }

        internal void SetTextItem09(string obj)
        {
            this.textItem09 = obj;
        }

        internal double NumericItem05()
        {
            return this.numericItem05;
        }

        internal void SetNumericItem05(double obj)
        {
            this.numericItem05 = obj;
        }

        internal string TextItem10()
        {
            return this.textItem10;
        }

        internal void SetTextItem10(string obj)
        {
            this.textItem10 = obj;
        }

        internal string TextItem11()
        {
            return this.textItem11;
        }

        internal void SetTextItem11(string obj)
        {
            this.textItem11 = obj;
        }

        internal string TextItem12()
        {
            return this.textItem12;
        }

        internal void SetTextItem12(string obj)
        {
            this.textItem12 = obj;
        }

        internal string TextItem13()
        {
            return this.textItem13;
        }

        internal void SetTextItem13(string obj)
        {
            this.textItem13 = obj;
        }

        internal string TextItem14()
        {
            return this.textItem14;
        }

        internal void SetTextItem14(string obj)
        {
            this.textItem14 = obj;
        }

        internal string TextItem15()
        {
            return this.textItem15;
        }

        internal void SetTextItem15(string obj)
        {
            this.textItem15 = obj;
        }

        internal string TextItem16()
        {
            return this.textItem16;
        }

        internal void SetTextItem16(string obj)
        {
            this.textItem16 = obj;
        }

        internal string TextItem17()
        {
            return this.textItem17;
        }

        internal void SetTextItem17(string obj)
        {
            this.textItem17 = obj;
        }

        internal string TextItem18()
        {
            return this.textItem18;
        }

        internal void SetTextItem18(string obj)
        {
            this.textItem18 = obj;
        }

        internal string TextItem19()
        {
            return this.textItem19;
        }

        internal void SetTextItem19(string obj)
        {
            this.textItem19 = obj;
        }

        /// <summary>
        /// numericItem06 backs TRAN_AMT; it is stored separately from numericItem01 (ALL_AMT), and
        /// neither value is computed from the other.
        /// </summary>
        internal double NumericItem06()
        {
            return this.numericItem06;
        }

        internal void SetNumericItem06(double obj)
        {
            this.numericItem06 = obj;
        }

        internal string TextItem20()
        {
            return this.textItem20;
        }

        internal void SetTextItem20(string obj)
        {
            this.textItem20 = obj;
        }

        internal string TextItem21()
        {
            return this.textItem21;
        }

        internal void SetTextItem21(string obj)
        {
            this.textItem21 = obj;
        }

        internal string TextItem22()
        {
            return this.textItem22;
        }

        internal void SetTextItem22(string obj)
        {
            this.textItem22 = obj;
        }

        internal string TextItem23()
        {
            return this.textItem23;
        }

        internal void SetTextItem23(string obj)
        {
            this.textItem23 = obj;
        }

        internal string TextItem24()
        {
            return this.textItem24;
        }

        internal void SetTextItem24(string obj)
        {
            this.textItem24 = obj;
        }

        /// <summary>
        /// numericItem07, like numericItem02 and numericItem03, has no column-named property and is
        /// reachable only through its numbered methods.
        /// </summary>
        internal double NumericItem07()
        {
            return this.numericItem07;
        }

        internal void SetNumericItem07(double obj)
        {
            this.numericItem07 = obj;
        }

        internal string TextItem25()
        {
            return this.textItem25;
        }

        internal void SetTextItem25(string obj)
        {
            this.textItem25 = obj;
        }

        internal string TextItem26()
        {
            return this.textItem26;
        }

        internal void SetTextItem26(string obj)
        {
            this.textItem26 = obj;
        }

        internal string TextItem27()
        {
            return this.textItem27;
        }

        internal void SetTextItem27(string obj)
        {
            this.textItem27 = obj;
        }

        /// <summary>
        /// textItem28 is the last text slot and backs STORE_CD below.
        /// </summary>
        internal string TextItem28()
        {
            return this.textItem28;
        }

        internal void SetTextItem28(string obj)
        {
            this.textItem28 = obj;
        }
    

        // Column-name accessors over the fields above.

        /// <summary>
        /// Stores the raw text read back from the database; GetValue returns it as a number.
        /// </summary>
        internal void SetRawText(string value) { this.textItem03 = value; }

        internal double GetValue() { return App.Domain.ObjectExtensions.ToDouble(this.textItem03); }

        /// <summary>
        /// Slot numbers bear no relation to column meaning: STORE_CD is textItem28, POS_NO is
        /// textItem25 and IN_DATE is textItem24. For example, setting STORE_CD = "A1" makes
        /// TextItem28() return "A1".
        /// </summary>
        internal string STORE_CD { get { return this.textItem28; } set { this.textItem28 = value; } }

        internal string POS_NO { get { return this.textItem25; } set { this.textItem25 = value; } }

        internal string IN_DATE { get { return this.textItem24; } set { this.textItem24 = value; } }

        internal string CORNER_CD { get { return this.textItem09; } set { this.textItem09 = value; } }

        /// <summary>
        /// Text slots 03, 08, 17, 20, 21, 22, 23 and 26 get no column name. Slot 03 is still
        /// reachable through SetRawText, GetValue and TextItem03; the others only through their
        /// numbered methods.
        /// </summary>
        internal string CARD_FG { get { return this.textItem02; } set { this.textItem02 = value; } }

        internal string AMT_PROC_FG { get { return this.textItem06; } set { this.textItem06 = value; } }

        internal string CC_CD { get { return this.textItem13; } set { this.textItem13 = value; } }

        internal string MCHNT_NO { get { return this.textItem18; } set { this.textItem18 = value; } }

        internal string CARD_NO { get { return this.textItem12; } set { this.textItem12 = value; } }

        internal string CMPN_FG { get { return this.textItem16; } set { this.textItem16 = value; } }

        internal string TERMINAL_NO { get { return this.textItem15; } set { this.textItem15 = value; } }

        internal string MCHNT_CD { get { return this.textItem19; } set { this.textItem19 = value; } }

        /// <summary>
        /// READ_AMT is a stored double held apart from the text that GetValue converts, so the two
        /// can disagree unless a caller keeps them in step.
        /// </summary>
        internal double READ_AMT { get { return this.numericItem04; } set { this.numericItem04 = value; } }

        /// <summary>
        /// ALL_AMT, READ_AMT, TRAN_AMT and NO_VAT_AMT are four independent slots (01, 04, 06 and
        /// 05). Setting one never changes another, so totals must be assigned explicitly.
        /// </summary>
        internal double ALL_AMT { get { return this.numericItem01; } set { this.numericItem01 = value; } }

        /// <summary>
        /// APPR_SALE_DATE and APPR_SALE_TIME are separate strings with no combining or format
        /// check. Either one can be set without the other.
        /// </summary>
        internal string APPR_SALE_DATE { get { return this.textItem01; } set { this.textItem01 = value; } }

        internal string APPR_SALE_TIME { get { return this.textItem07; } set { this.textItem07 = value; } }

        internal string APPR_NO { get { return this.textItem05; } set { this.textItem05 = value; } }

        internal string APPR_MSG { get { return this.textItem04; } set { this.textItem04 = value; } }

        internal double TRAN_AMT { get { return this.numericItem06; } set { this.numericItem06 = value; } }

        internal string MEDIA_CD { get { return this.textItem14; } set { this.textItem14 = value; } }

        /// <summary>
        /// OP_DATE and OLD_OP_NO use textItem11 and textItem10 here but textValue01 and textValue05
        /// in MeasurementRecord2. Values must therefore be moved between the classes by property
        /// name, not by slot number.
        /// </summary>
        internal string OP_DATE { get { return this.textItem11; } set { this.textItem11 = value; } }

        internal string OLD_OP_NO { get { return this.textItem10; } set { this.textItem10 = value; } }

        internal string STOP_FG { get { return this.textItem27; } set { this.textItem27 = value; } }

        /// <summary>
        /// NO_VAT_AMT uses numeric slot 05 in both this record and MeasurementRecord2, the only
        /// shared column whose slot number matches.
        /// </summary>
        internal double NO_VAT_AMT { get { return this.numericItem05; } set { this.numericItem05 = value; } }
    }
}
