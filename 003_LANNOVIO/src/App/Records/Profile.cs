/*
 * Stores nineteen string values on a record type derived from App.Domain.RecordBase, each in its
 * own private field and reached through a pair of overloaded methods named after it. The
 * parameterless overload returns the current value. The one-argument overload overwrites it with
 * no checks, so null or a string of any length passes through unchanged. Every field starts from
 * its own call to a.ColumnNames.ems(), made while the object is built.
 */
namespace App.Records
{
    /// <summary>
    /// Every member declared below works only on this class's own text fields and leaves anything
    /// inherited from RecordBase untouched.
    /// </summary>
    class Profile:App.Domain.RecordBase
    {
        /// <summary>
        /// Reads and writes never cross fields: Text01(value) changes only text01, and the same
        /// holds for each pair up to Text19.
        /// </summary>
        internal string Text01()
        {
            return this.text01;
        }

        /// <summary>
        /// Assigning replaces the stored reference. Because strings are immutable, a caller holding
        /// a value returned earlier by Text01() still sees the old text.
        /// </summary>
        internal void Text01(string value)
        {
            this.text01 = value;
        }

        internal string Text02()
        {
            return this.text02;
        }

        internal void Text02(string value)
        {
            this.text02 = value;
        }

        internal string Text03()
        {
            return this.text03;
        }

        internal void Text03(string value)
        {
            this.text03 = value;
        }

        internal string Text04()
        {
            return this.text04;
        }

        internal void Text04(string value)
        {
            this.text04 = value;
        }

        internal string Text05()
        {
            return this.text05;
        }

        internal void Text05(string value)
        {
            this.text05 = value;
        }

        internal string Text06()
        {
            return this.text06;
        }

        internal void Text06(string value)
        {
            this.text06 = value;
        }

        internal string Text07()
        {
            return this.text07;
        }

        internal void Text07(string value)
        {
            this.text07 = value;
        }

        internal string Text08()
        {
            return this.text08;
        }

        internal void Text08(string value)
        {
            this.text08 = value;
        }

        internal string Text09()
        {
            return this.text09;
        }

        internal void Text09(string value)
        {
            this.text09 = value;
        }

        /// <summary>
        /// Numbers below ten carry a leading zero, so Text09 is followed by Text10 and the names
        /// sort in field order.
        /// </summary>
        internal string Text10()
        {
            return this.text10;
        }

        internal void Text10(string value)
        {
            this.text10 = value;
        }

        internal string Text11()
        {
            return this.text11;
        }

        internal void Text11(string value)
        {
            this.text11 = value;
        }

        internal string Text12()
        {
            return this.text12;
        }

        internal void Text12(string value)
        {
            this.text12 = value;
        }

        internal string Text13()
        {
            return this.text13;
        }

        internal void Text13(string value)
        {
            this.text13 = value;
        }

        internal string Text14()
        {
            return this.text14;
        }

        internal void Text14(string value)
        {
            this.text14 = value;
        }

        internal string Text15()
        {
            return this.text15;
        }

        internal void Text15(string value)
        {
            this.text15 = value;
        }

        internal string Text16()
        {
            return this.text16;
        }

        internal void Text16(string value)
        {
            this.text16 = value;
        }

        internal string Text17()
        {
            return this.text17;
        }

        internal void Text17(string value)
        {
            this.text17 = value;
        }

        internal string Text18()
        {
            return this.text18;
        }

        internal void Text18(string value)
        {
            this.text18 = value;
        }

        internal string Text19()
        {
            return this.text19;
        }

        /// <summary>
        /// Like every other setter here, Text19(value) returns nothing, so assignments cannot be
        /// chained.
        /// </summary>
        internal void Text19(string value)
        {
            this.text19 = value;
        }

        /// <summary>
        /// Under C# rules these initializers run before the RecordBase constructor body. Each new
        /// Profile therefore calls a.ColumnNames.ems() nineteen times, once per field, in
        /// declaration order.
        /// </summary>
        private string text01 = a.ColumnNames.ems();

        private string text02 = a.ColumnNames.ems();

        private string text03 = a.ColumnNames.ems();

        private string text04 = a.ColumnNames.ems();

        private string text05 = a.ColumnNames.ems();

        private string text06 = a.ColumnNames.ems();

        private string text07 = a.ColumnNames.ems();

        private string text08 = a.ColumnNames.ems();

        private string text09 = a.ColumnNames.ems();

        private string text10 = a.ColumnNames.ems();

        private string text11 = a.ColumnNames.ems();

        private string text12 = a.ColumnNames.ems();

        private string text13 = a.ColumnNames.ems();

        private string text14 = a.ColumnNames.ems();

        private string text15 = a.ColumnNames.ems();

        private string text16 = a.ColumnNames.ems();

        private string text17 = a.ColumnNames.ems();

        private string text18 = a.ColumnNames.ems();

        /// <summary>
        /// Until Text19(value) is called, Text19() returns whatever this initializer stored.
        /// </summary>
        private string text19 = a.ColumnNames.ems();
    }
}
