using System.Runtime.CompilerServices;

namespace Records
{
    /// <summary>
    /// Plain record of thirty double values and fifty string values, each with its own Get/Set
    /// pair. Nothing here validates, converts or raises change notifications, so any rule on a
    /// value's range or format has to be kept by the callers that set it.
    /// </summary>
    internal class ValueRecord : App.Domain.RecordBase
    {
        /// <summary>
        /// Returns the stored value as it is, which is 0.0 if SetNumber01 was never called.
        /// </summary>
        internal double GetNumber01()
        {
            return number01;
        }

        /// <summary>
        /// Stores the value unchecked. NaN, infinities and negative numbers are all kept and later
        /// returned as they are.
        /// </summary>
        internal void SetNumber01(double value)
        {
            number01 = value;
        }

        /// <summary>
        /// Returns whatever SetText01 last stored, or the field's starting value if it was never
        /// set. The getter does no substitution, so a caller that stored null gets null back.
        /// </summary>
        internal string GetText01()
        {
            return text01;
        }

        /// <summary>
        /// Stores the reference without a check, so null and empty strings are both accepted. Code
        /// that reads the value back has to handle both.
        /// </summary>
        internal void SetText01(string value)
        {
            text01 = value;
        }

        internal string GetText02()
        {
            return text02;
        }

        internal void SetText02(string value)
        {
            text02 = value;
        }

        internal string GetText03()
        {
            return text03;
        }

        internal void SetText03(string value)
        {
            text03 = value;
        }

        internal double GetNumber02()
        {
            return number02;
        }

        internal void SetNumber02(double value)
        {
            number02 = value;
        }

        internal double GetNumber03()
        {
            return number03;
        }

        internal void SetNumber03(double value)
        {
            number03 = value;
        }

        internal double GetNumber04()
        {
            return number04;
        }

        internal void SetNumber04(double value)
        {
            number04 = value;
        }

        internal double GetNumber05()
        {
            return number05;
        }

        internal void SetNumber05(double value)
        {
            number05 = value;
        }

        internal double GetNumber06()
        {
            return number06;
        }

        internal void SetNumber06(double value)
        {
            number06 = value;
        }

        internal double GetNumber07()
        {
            return number07;
        }

        internal void SetNumber07(double value)
        {
            number07 = value;
        }

        internal double GetNumber08()
        {
            return number08;
        }

        internal void SetNumber08(double value)
        {
            number08 = value;
        }

        internal double GetNumber09()
        {
            return number09;
        }

        internal void SetNumber09(double value)
        {
            number09 = value;
        }

        internal double GetNumber10()
        {
            return number10;
        }

        internal void SetNumber10(double value)
        {
            number10 = value;
        }

        internal double GetNumber11()
        {
            return number11;
        }

        internal void SetNumber11(double value)
        {
            number11 = value;
        }

        internal double GetNumber12()
        {
            return number12;
        }

        internal void SetNumber12(double value)
        {
            number12 = value;
        }

        internal double GetNumber13()
        {
            return number13;
        }

        internal void SetNumber13(double value)
        {
            number13 = value;
        }

        internal double GetNumber14()
        {
            return number14;
        }

        internal void SetNumber14(double value)
        {
            number14 = value;
        }

        internal double GetNumber15()
        {
            return number15;
        }

        internal void SetNumber15(double value)
        {
            number15 = value;
        }

        internal double GetNumber16()
        {
            return number16;
        }

        internal void SetNumber16(double value)
        {
            number16 = value;
        }

        /// <summary>
        /// The text getters and setters from here on follow the same rule as text01. Each returns
        /// the last stored reference, or the field's starting value if never set, and none of them
        /// changes null or empty input.
        /// </summary>
        internal string GetText04()
        {
            return text04;
        }

        internal void SetText04(string value)
        {
            text04 = value;
        }

        internal string GetText05()
        {
            return text05;
        }

        internal void SetText05(string value)
        {
            text05 = value;
        }

        internal string GetText06()
        {
            return text06;
        }

        internal void SetText06(string value)
        {
            text06 = value;
        }

        internal string GetText07()
        {
            return text07;
        }

        internal void SetText07(string value)
        {
            text07 = value;
        }

        internal string GetText08()
        {
            return text08;
        }

        internal void SetText08(string value)
        {
            text08 = value;
        }

        internal string GetText09()
        {
            return text09;
        }

        internal void SetText09(string value)
        {
            text09 = value;
        }

        internal string GetText10()
        {
            return text10;
        }

        internal void SetText10(string value)
        {
            text10 = value;
        }

        internal string GetText11()
        {
            return text11;
        }

        internal void SetText11(string value)
        {
            text11 = value;
        }

        /// <summary>
        /// The number getters and setters all follow the same rule as number01. A value comes back
        /// as it was stored, with no rounding or range check, and is 0.0 until first set.
        /// </summary>
        internal double GetNumber17()
        {
            return number17;
        }

        internal void SetNumber17(double value)
        {
            number17 = value;
        }

        internal string GetText12()
        {
            return text12;
        }

        internal void SetText12(string value)
        {
            text12 = value;
        }

        internal double GetNumber18()
        {
            return number18;
        }

        internal void SetNumber18(double value)
        {
            number18 = value;
        }

        internal string GetText13()
        {
            return text13;
        }

        internal void SetText13(string value)
        {
            text13 = value;
        }

        internal string GetText14()
        {
            return text14;
        }

        internal void SetText14(string value)
        {
            text14 = value;
        }

        internal double GetNumber19()
        {
            return number19;
        }

        internal void SetNumber19(double value)
        {
            number19 = value;
        }

        internal string GetText15()
        {
            return text15;
        }

        internal void SetText15(string value)
        {
            text15 = value;
        }

        internal string GetText16()
        {
            return text16;
        }

        internal void SetText16(string value)
        {
            text16 = value;
        }

        internal string GetText17()
        {
            return text17;
        }

        internal void SetText17(string value)
        {
            text17 = value;
        }

        internal double GetNumber20()
        {
            return number20;
        }

        internal void SetNumber20(double value)
        {
            number20 = value;
        }

        internal string GetText18()
        {
            return text18;
        }

        internal void SetText18(string value)
        {
            text18 = value;
        }

        internal string GetText19()
        {
            return text19;
        }

        internal void SetText19(string value)
        {
            text19 = value;
        }

        internal string GetText20()
        {
            return text20;
        }

        internal void SetText20(string value)
        {
            text20 = value;
        }

        internal string GetText21()
        {
            return text21;
        }

        internal void SetText21(string value)
        {
            text21 = value;
        }

        internal string GetText22()
        {
            return text22;
        }

        internal void SetText22(string value)
        {
            text22 = value;
        }

        internal string GetText23()
        {
            return text23;
        }

        internal void SetText23(string value)
        {
            text23 = value;
        }

        internal string GetText24()
        {
            return text24;
        }

        internal void SetText24(string value)
        {
            text24 = value;
        }

        internal string GetText25()
        {
            return text25;
        }

        internal void SetText25(string value)
        {
            text25 = value;
        }

        internal string GetText26()
        {
            return text26;
        }

        internal void SetText26(string value)
        {
            text26 = value;
        }

        internal string GetText27()
        {
            return text27;
        }

        internal void SetText27(string value)
        {
            text27 = value;
        }

        internal string GetText28()
        {
            return text28;
        }

        internal void SetText28(string value)
        {
            text28 = value;
        }

        internal string GetText29()
        {
            return text29;
        }

        internal void SetText29(string value)
        {
            text29 = value;
        }

        internal string GetText30()
        {
            return text30;
        }

        internal void SetText30(string value)
        {
            text30 = value;
        }

        internal string GetText31()
        {
            return text31;
        }

        internal void SetText31(string value)
        {
            text31 = value;
        }

        internal double GetNumber21()
        {
            return number21;
        }

        internal void SetNumber21(double value)
        {
            number21 = value;
        }

        internal string GetText32()
        {
            return text32;
        }

        internal void SetText32(string value)
        {
            text32 = value;
        }

        internal string GetText33()
        {
            return text33;
        }

        internal void SetText33(string value)
        {
            text33 = value;
        }

        internal string GetText34()
        {
            return text34;
        }

        internal void SetText34(string value)
        {
            text34 = value;
        }

        internal string GetText35()
        {
            return text35;
        }

        internal void SetText35(string value)
        {
            text35 = value;
        }

        internal string GetText36()
        {
            return text36;
        }

        internal void SetText36(string value)
        {
            text36 = value;
        }

        internal string GetText37()
        {
            return text37;
        }

        internal void SetText37(string value)
        {
            text37 = value;
        }

        internal double GetNumber22()
        {
            return number22;
        }

        internal void SetNumber22(double value)
        {
            number22 = value;
        }

        internal string GetText38()
        {
            return text38;
        }

        internal void SetText38(string value)
        {
            text38 = value;
        }

        internal double GetNumber23()
        {
            return number23;
        }

        internal void SetNumber23(double value)
        {
            number23 = value;
        }

        internal string GetText39()
        {
            return text39;
        }

        internal void SetText39(string value)
        {
            text39 = value;
        }

        internal string GetText40()
        {
            return text40;
        }

        internal void SetText40(string value)
        {
            text40 = value;
        }

        internal double GetNumber24()
        {
            return number24;
        }

        internal void SetNumber24(double value)
        {
            number24 = value;
        }

        internal double GetNumber25()
        {
            return number25;
        }

        internal void SetNumber25(double value)
        {
            number25 = value;
        }

        internal string GetText41()
        {
            return text41;
        }

        internal void SetText41(string value)
        {
            text41 = value;
        }

        internal string GetText42()
        {
            return text42;
        }

        internal void SetText42(string value)
        {
            text42 = value;
        }

        internal string GetText43()
        {
            return text43;
        }

        internal void SetText43(string value)
        {
            text43 = value;
        }

        internal string GetText44()
        {
            return text44;
        }

        internal void SetText44(string value)
        {
            text44 = value;
        }

        internal string GetText45()
        {
            return text45;
        }

        internal void SetText45(string value)
        {
            text45 = value;
        }

        internal double GetNumber26()
        {
            return number26;
        }

        internal void SetNumber26(double value)
        {
            number26 = value;
        }

        internal string GetText46()
        {
            return text46;
        }

        internal void SetText46(string value)
        {
            text46 = value;
        }

        internal double GetNumber27()
        {
            return number27;
        }

        internal void SetNumber27(double value)
        {
            number27 = value;
        }

        internal double GetNumber28()
        {
            return number28;
        }

        internal void SetNumber28(double value)
        {
            number28 = value;
        }

        internal double GetNumber29()
        {
            return number29;
        }

        internal void SetNumber29(double value)
        {
            number29 = value;
        }

        internal string GetText47()
        {
            return text47;
        }

        internal void SetText47(string value)
        {
            text47 = value;
        }

        internal string GetText48()
        {
            return text48;
        }

        internal void SetText48(string value)
        {
            text48 = value;
        }

        internal double GetNumber30()
        {
            return number30;
        }

        internal void SetNumber30(double value)
        {
            number30 = value;
        }

        internal string GetText49()
        {
            return text49;
        }

        internal void SetText49(string value)
        {
            text49 = value;
        }

        /// <summary>
        /// This is the last accessor pair. Text and number fields are interleaved in the same order
        /// as their declarations below, and any code that walks the accessors by position has to
        /// keep that order in step with the field list.
        /// </summary>
        internal string GetText50()
        {
            return text50;
        }

        internal void SetText50(string value)
        {
            text50 = value;
        }

        /// <summary>
        /// Every string field takes its starting value from a.ColumnNames.ems(), called once per
        /// field when the instance is built. So a new record makes fifty such calls, and none of
        /// these fields depends on a caller having set it first.
        /// </summary>
        private string text01 = a.ColumnNames.ems();

        private string text02 = a.ColumnNames.ems();

        private string text03 = a.ColumnNames.ems();

        /// <summary>
        /// The double fields have no initializer, so they start at 0.0. A record that was never
        /// written to can't be told apart from one where a caller set 0 on purpose.
        /// </summary>
        private double number01;

        private double number02;

        private double number03;

        private double number04;

        private double number05;

        private double number06;

        private double number07;

        private double number08;

        private double number09;

        private double number10;

        private double number11;

        private double number12;

        private double number13;

        private double number14;

        private double number15;

        private double number16;

        private string text04 = a.ColumnNames.ems();

        private string text05 = a.ColumnNames.ems();

        private string text06 = a.ColumnNames.ems();

        private string text07 = a.ColumnNames.ems();

        private string text08 = a.ColumnNames.ems();

        private string text09 = a.ColumnNames.ems();

        private string text10 = a.ColumnNames.ems();

        private string text11 = a.ColumnNames.ems();

        private double number17;

        private string text12 = a.ColumnNames.ems();

        private double number18;

        private string text13 = a.ColumnNames.ems();

        private string text14 = a.ColumnNames.ems();

        private double number19;

        private string text15 = a.ColumnNames.ems();

        private string text16 = a.ColumnNames.ems();

        private string text17 = a.ColumnNames.ems();

        private double number20;

        private string text18 = a.ColumnNames.ems();

        private string text19 = a.ColumnNames.ems();

        private string text20 = a.ColumnNames.ems();

        private string text21 = a.ColumnNames.ems();

        private string text22 = a.ColumnNames.ems();

        private string text23 = a.ColumnNames.ems();

        private string text24 = a.ColumnNames.ems();

        private string text25 = a.ColumnNames.ems();

        private string text26 = a.ColumnNames.ems();

        private string text27 = a.ColumnNames.ems();

        private string text28 = a.ColumnNames.ems();

        private string text29 = a.ColumnNames.ems();

        private string text30 = a.ColumnNames.ems();

        private string text31 = a.ColumnNames.ems();

        private double number21;

        private string text32 = a.ColumnNames.ems();

        private string text33 = a.ColumnNames.ems();

        private string text34 = a.ColumnNames.ems();

        private string text35 = a.ColumnNames.ems();

        private string text36 = a.ColumnNames.ems();

        private string text37 = a.ColumnNames.ems();

        private double number22;

        private string text38 = a.ColumnNames.ems();

        private double number23;

        private string text39 = a.ColumnNames.ems();

        private string text40 = a.ColumnNames.ems();

        private double number24;

        private double number25;

        private string text41 = a.ColumnNames.ems();

        private string text42 = a.ColumnNames.ems();

        private string text43 = a.ColumnNames.ems();

        private string text44 = a.ColumnNames.ems();

        private string text45 = a.ColumnNames.ems();

        private double number26;

        private string text46 = a.ColumnNames.ems();

        private double number27;

        private double number28;

        private double number29;

        private string text47 = a.ColumnNames.ems();

        private string text48 = a.ColumnNames.ems();

        private double number30;

        private string text49 = a.ColumnNames.ems();

        private string text50 = a.ColumnNames.ems();
    }
}
