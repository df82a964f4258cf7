namespace Records
{
    /// <summary>
    /// One prepaid/card payment line: thirty text tags and seven amounts, each with a getter and,
    /// where callers write it, a setter.
    /// </summary>
    internal class JournalRecord : App.Domain.RecordBase
    {
        private double gauge01;
        private double gauge02;
        private double gauge03;
        private double gauge04;
        private double gauge05;
        private double gauge06;
        private double gauge07;
        private string tag01 = a.ColumnNames.ems();
        private string tag02 = a.ColumnNames.ems();
        private string tag03 = a.ColumnNames.ems();
        private string tag04 = a.ColumnNames.ems();
        private string tag05 = a.ColumnNames.ems();
        private string tag06 = a.ColumnNames.ems();
        private string tag07 = a.ColumnNames.ems();
        private string tag08 = a.ColumnNames.ems();
        private string tag09 = a.ColumnNames.ems();
        private string tag10 = a.ColumnNames.ems();
        private string tag11 = a.ColumnNames.ems();
        private string tag12 = a.ColumnNames.ems();
        private string tag13 = a.ColumnNames.ems();
        private string tag14 = a.ColumnNames.ems();
        private string tag15 = a.ColumnNames.ems();
        private string tag16 = a.ColumnNames.ems();
        private string tag17 = a.ColumnNames.ems();
        private string tag18 = a.ColumnNames.ems();
        private string tag19 = a.ColumnNames.ems();
        private string tag20 = a.ColumnNames.ems();
        private string tag21 = a.ColumnNames.ems();
        private string tag22 = a.ColumnNames.ems();
        private string tag23 = a.ColumnNames.ems();
        private string tag24 = a.ColumnNames.ems();
        private string tag25 = a.ColumnNames.ems();
        private string tag26 = a.ColumnNames.ems();
        private string tag27 = a.ColumnNames.ems();
        private string tag28 = a.ColumnNames.ems();
        private string tag29 = a.ColumnNames.ems();
        private string tag30 = a.ColumnNames.ems();

        internal double GetGauge01() { return gauge01; }

        internal void SetGauge01(double value) { gauge01 = value; }

        internal double GetGauge02() { return gauge02; }

        internal double GetGauge03() { return gauge03; }

        internal double GetGauge04() { return gauge04; }

        internal void SetGauge04(double value) { gauge04 = value; }

        internal double GetGauge05() { return gauge05; }

        internal void SetGauge05(double value) { gauge05 = value; }

        internal double GetGauge06() { return gauge06; }

        internal void SetGauge06(double value) { gauge06 = value; }

        internal double GetGauge07() { return gauge07; }

        internal void SetGauge07(double value) { gauge07 = value; }

        internal string GetTag01() { return tag01; }

        internal void SetTag01(string value) { tag01 = value; }

        internal string GetTag02() { return tag02; }

        internal void SetTag02(string value) { tag02 = value; }

        internal string GetTag03() { return tag03; }

        internal void SetTag03(string value) { tag03 = value; }

        internal string GetTag04() { return tag04; }

        internal void SetTag04(string value) { tag04 = value; }

        internal string GetTag05() { return tag05; }

        internal void SetTag05(string value) { tag05 = value; }

        internal string GetTag06() { return tag06; }

        internal string GetTag07() { return tag07; }

        internal void SetTag07(string value) { tag07 = value; }

        internal string GetTag08() { return tag08; }

        internal void SetTag08(string value) { tag08 = value; }

        internal string GetTag09() { return tag09; }

        internal void SetTag09(string value) { tag09 = value; }

        internal string GetTag10() { return tag10; }

        internal void SetTag10(string value) { tag10 = value; }

        internal string GetTag11() { return tag11; }

        internal void SetTag11(string value) { tag11 = value; }

        internal string GetTag12() { return tag12; }

        internal void SetTag12(string value) { tag12 = value; }

        internal string GetTag13() { return tag13; }

        internal void SetTag13(string value) { tag13 = value; }

        internal string GetTag14() { return tag14; }

        internal void SetTag14(string value) { tag14 = value; }

        internal string GetTag15() { return tag15; }

        internal string GetTag16() { return tag16; }

        internal string GetTag17() { return tag17; }

        internal void SetTag17(string value) { tag17 = value; }

        internal string GetTag18() { return tag18; }

        internal void SetTag18(string value) { tag18 = value; }

        internal string GetTag19() { return tag19; }

        internal void SetTag19(string value) { tag19 = value; }

        internal string GetTag20() { return tag20; }

        internal void SetTag20(string value) { tag20 = value; }

        internal string GetTag21() { return tag21; }

        internal void SetTag21(string value) { tag21 = value; }

        internal string GetTag22() { return tag22; }

        internal void SetTag22(string value) { tag22 = value; }

        internal string GetTag23() { return tag23; }

        internal void SetTag23(string value) { tag23 = value; }

        internal string GetTag24() { return tag24; }

        internal void SetTag24(string value) { tag24 = value; }

        internal string GetTag25() { return tag25; }

        internal void SetTag25(string value) { tag25 = value; }

        internal string GetTag26() { return tag26; }

        internal void SetTag26(string value) { tag26 = value; }

        internal string GetTag27() { return tag27; }

        internal void SetTag27(string value) { tag27 = value; }

        internal string GetTag28() { return tag28; }

        internal void SetTag28(string value) { tag28 = value; }

        internal string GetTag29() { return tag29; }

        internal void SetTag29(string value) { tag29 = value; }

        internal string GetTag30() { return tag30; }

        internal void SetTag30(string value) { tag30 = value; }
    }
}
