namespace Records
{
    /// <summary>
    /// Fourteen text labels and seven amounts, each with a getter and, where callers write it, a setter.
    /// </summary>
    internal class SnapshotRecord : App.Domain.RecordBase
    {
        private string label01 = a.ColumnNames.ems();
        private string label02 = a.ColumnNames.ems();
        private string label03 = a.ColumnNames.ems();
        private string label04 = a.ColumnNames.ems();
        private string label05 = a.ColumnNames.ems();
        private string label06 = a.ColumnNames.ems();
        private string label07 = a.ColumnNames.ems();
        private string label08 = a.ColumnNames.ems();
        private string label09 = a.ColumnNames.ems();
        private string label10 = a.ColumnNames.ems();
        private string label11 = a.ColumnNames.ems();
        private string label12 = a.ColumnNames.ems();
        private string label13 = a.ColumnNames.ems();
        private string label14 = a.ColumnNames.ems();
        private double measure01;
        private double measure02;
        private double measure03;
        private double measure04;
        private double measure05;
        private double measure06;
        private double measure07;

        internal string GetLabel01() { return label01; }

        internal string GetLabel02() { return label02; }

        internal string GetLabel03() { return label03; }

        internal void SetLabel03(string value) { label03 = value; }

        internal string GetLabel04() { return label04; }

        internal void SetLabel04(string value) { label04 = value; }

        internal string GetLabel05() { return label05; }

        internal void SetLabel05(string value) { label05 = value; }

        internal string GetLabel06() { return label06; }

        internal void SetLabel06(string value) { label06 = value; }

        internal string GetLabel07() { return label07; }

        internal string GetLabel08() { return label08; }

        internal string GetLabel09() { return label09; }

        internal void SetLabel09(string value) { label09 = value; }

        internal string GetLabel10() { return label10; }

        internal void SetLabel10(string value) { label10 = value; }

        internal string GetLabel11() { return label11; }

        internal void SetLabel11(string value) { label11 = value; }

        internal string GetLabel12() { return label12; }

        internal void SetLabel12(string value) { label12 = value; }

        internal string GetLabel13() { return label13; }

        internal void SetLabel13(string value) { label13 = value; }

        internal string GetLabel14() { return label14; }

        internal void SetLabel14(string value) { label14 = value; }

        internal double GetMeasure01() { return measure01; }

        internal void SetMeasure01(double value) { measure01 = value; }

        internal double GetMeasure02() { return measure02; }

        internal double GetMeasure03() { return measure03; }

        internal void SetMeasure03(double value) { measure03 = value; }

        internal double GetMeasure04() { return measure04; }

        internal double GetMeasure05() { return measure05; }

        internal double GetMeasure06() { return measure06; }

        internal double GetMeasure07() { return measure07; }
    }
}
