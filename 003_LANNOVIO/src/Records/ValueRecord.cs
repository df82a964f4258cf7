/*
 * Holds eighty loosely typed values, thirty doubles and fifty strings, in private fields that
 * callers reach only through accessors. Each field is exposed twice: by a GetXx/SetXx method pair
 * and by exactly one property. That property is either numbered, such as Number02, or named, such
 * as ShopCode over text45. Both routes read and write the same storage with no copying, checking
 * or conversion, so a value stored through one is returned unchanged by the other. Named
 * properties do not follow field order, so the field behind a name must be read from its property
 * body.
 */
using System.Runtime.CompilerServices;

namespace Records
{
    /// <summary>
    /// Every member is internal, so only code in the same assembly can read or change an instance.
    /// Nothing declared here overrides or calls into App.Domain.RecordBase.
    /// </summary>
    internal class ValueRecord : App.Domain.RecordBase
    {
        /// <summary>
        /// Returns the raw number01, the same storage CrmPointAmount reads. It is 0.0 until
        /// something sets it.
        /// </summary>
        internal double GetNumber01()
        {
            return number01;
        }

        /// <summary>
        /// Stores the value with no range check, so NaN, infinities and negatives are kept as
        /// given. A following CrmPointAmount read returns exactly this value.
        /// </summary>
        internal void SetNumber01(double value)
        {
            number01 = value;
        }

        /// <summary>
        /// Returns text01, the field TaxFlag also exposes. Before any set it still holds what
        /// a.ColumnNames.ems() gave when the instance was built.
        /// </summary>
        internal string GetText01()
        {
            return text01;
        }

        /// <summary>
        /// Stores the reference as given, null included, replacing the initial value. A later
        /// TaxFlag read returns this same string.
        /// </summary>
        internal void SetText01(string value)
        {
            text01 = value;
        }

        /// <summary>
        /// text02 is shared with the DiscountLabel property, so both routes see the same string.
        /// </summary>
        internal string GetText02()
        {
            return text02;
        }

        internal void SetText02(string value)
        {
            text02 = value;
        }

        /// <summary>
        /// text03 is shared with CornerCode.
        /// </summary>
        internal string GetText03()
        {
            return text03;
        }

        internal void SetText03(string value)
        {
            text03 = value;
        }

        /// <summary>
        /// number02 is shared with the Number02 property. Here the digits in the method name and
        /// the property name match.
        /// </summary>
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

        /// <summary>
        /// number04 is shared with VatAmount, not with a numbered property.
        /// </summary>
        internal double GetNumber04()
        {
            return number04;
        }

        internal void SetNumber04(double value)
        {
            number04 = value;
        }

        /// <summary>
        /// The pairs from GetNumber05 through SetNumber16 each share their field with the property
        /// of the same digits, Number05 to Number16. For these twelve fields the method and
        /// property names line up.
        /// </summary>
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
        /// text04 is shared with DiscountReasonName, the last property in the class, even though
        /// the method sits between the number pairs.
        /// </summary>
        internal string GetText04()
        {
            return text04;
        }

        internal void SetText04(string value)
        {
            text04 = value;
        }

        /// <summary>
        /// GetText05 through SetText10 pair with Text05 to Text10, so method and property digits
        /// match for these six.
        /// </summary>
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

        /// <summary>
        /// text11 is shared with DetailNo. The value stays a string, so no numeric parsing or
        /// ordering happens here.
        /// </summary>
        internal string GetText11()
        {
            return text11;
        }

        internal void SetText11(string value)
        {
            text11 = value;
        }

        /// <summary>
        /// number17 is shared with DiscountAmount. It is a separate field from number23, which
        /// DiscountTotal uses.
        /// </summary>
        internal double GetNumber17()
        {
            return number17;
        }

        internal void SetNumber17(double value)
        {
            number17 = value;
        }

        /// <summary>
        /// text12 is shared with ItemName.
        /// </summary>
        internal string GetText12()
        {
            return text12;
        }

        internal void SetText12(string value)
        {
            text12 = value;
        }

        /// <summary>
        /// number18 is shared with Number18.
        /// </summary>
        internal double GetNumber18()
        {
            return number18;
        }

        internal void SetNumber18(double value)
        {
            number18 = value;
        }

        /// <summary>
        /// text13 is shared with DiscountName.
        /// </summary>
        internal string GetText13()
        {
            return text13;
        }

        internal void SetText13(string value)
        {
            text13 = value;
        }

        /// <summary>
        /// text14 is shared with Text14.
        /// </summary>
        internal string GetText14()
        {
            return text14;
        }

        internal void SetText14(string value)
        {
            text14 = value;
        }

        /// <summary>
        /// number19 is shared with NetAmount. Nothing here derives it from the other amounts.
        /// </summary>
        internal double GetNumber19()
        {
            return number19;
        }

        internal void SetNumber19(double value)
        {
            number19 = value;
        }

        /// <summary>
        /// text15 is shared with DiscountReasonCode.
        /// </summary>
        internal string GetText15()
        {
            return text15;
        }

        internal void SetText15(string value)
        {
            text15 = value;
        }

        /// <summary>
        /// text16 is shared with Text16.
        /// </summary>
        internal string GetText16()
        {
            return text16;
        }

        internal void SetText16(string value)
        {
            text16 = value;
        }

        /// <summary>
        /// text17 is shared with DiscountCode.
        /// </summary>
        internal string GetText17()
        {
            return text17;
        }

        internal void SetText17(string value)
        {
            text17 = value;
        }

        /// <summary>
        /// number20 is shared with UnitPrice.
        /// </summary>
        internal double GetNumber20()
        {
            return number20;
        }

        internal void SetNumber20(double value)
        {
            number20 = value;
        }

        /// <summary>
        /// GetText18 through SetText20 pair with Text18, Text19 and Text20.
        /// </summary>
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

        /// <summary>
        /// text21 is shared with OrderFlag.
        /// </summary>
        internal string GetText21()
        {
            return text21;
        }

        internal void SetText21(string value)
        {
            text21 = value;
        }

        /// <summary>
        /// text22 is shared with BillNo.
        /// </summary>
        internal string GetText22()
        {
            return text22;
        }

        internal void SetText22(string value)
        {
            text22 = value;
        }

        /// <summary>
        /// text23 is shared with ClassCode.
        /// </summary>
        internal string GetText23()
        {
            return text23;
        }

        internal void SetText23(string value)
        {
            text23 = value;
        }

        /// <summary>
        /// text24 is shared with SaleDate. It is kept as a string, so no date parsing or format
        /// check happens on set.
        /// </summary>
        internal string GetText24()
        {
            return text24;
        }

        internal void SetText24(string value)
        {
            text24 = value;
        }

        /// <summary>
        /// GetText25 through SetText27 pair with Text25, Text26 and Text27.
        /// </summary>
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

        /// <summary>
        /// text28 is shared with OrderNo.
        /// </summary>
        internal string GetText28()
        {
            return text28;
        }

        internal void SetText28(string value)
        {
            text28 = value;
        }

        /// <summary>
        /// text29 is shared with CouponCode.
        /// </summary>
        internal string GetText29()
        {
            return text29;
        }

        internal void SetText29(string value)
        {
            text29 = value;
        }

        /// <summary>
        /// text30 is shared with ActionFlag.
        /// </summary>
        internal string GetText30()
        {
            return text30;
        }

        internal void SetText30(string value)
        {
            text30 = value;
        }

        /// <summary>
        /// text31 is shared with PrintName. It is a different field from ItemName (text12) and
        /// ProductName (text38).
        /// </summary>
        internal string GetText31()
        {
            return text31;
        }

        internal void SetText31(string value)
        {
            text31 = value;
        }

        /// <summary>
        /// number21 is shared with Quantity. For example, SetNumber21(3) followed by reading
        /// Quantity yields 3.0.
        /// </summary>
        internal double GetNumber21()
        {
            return number21;
        }

        internal void SetNumber21(double value)
        {
            number21 = value;
        }

        /// <summary>
        /// text32 is shared with TableCode.
        /// </summary>
        internal string GetText32()
        {
            return text32;
        }

        internal void SetText32(string value)
        {
            text32 = value;
        }

        /// <summary>
        /// text33 is shared with OptionCode.
        /// </summary>
        internal string GetText33()
        {
            return text33;
        }

        internal void SetText33(string value)
        {
            text33 = value;
        }

        /// <summary>
        /// text34 is shared with PosType.
        /// </summary>
        internal string GetText34()
        {
            return text34;
        }

        internal void SetText34(string value)
        {
            text34 = value;
        }

        /// <summary>
        /// text35 is shared with OrderTime.
        /// </summary>
        internal string GetText35()
        {
            return text35;
        }

        internal void SetText35(string value)
        {
            text35 = value;
        }

        /// <summary>
        /// text36 is shared with ItemCode.
        /// </summary>
        internal string GetText36()
        {
            return text36;
        }

        internal void SetText36(string value)
        {
            text36 = value;
        }

        /// <summary>
        /// text37 is shared with ItemType.
        /// </summary>
        internal string GetText37()
        {
            return text37;
        }

        internal void SetText37(string value)
        {
            text37 = value;
        }

        /// <summary>
        /// number22 is shared with Number22.
        /// </summary>
        internal double GetNumber22()
        {
            return number22;
        }

        internal void SetNumber22(double value)
        {
            number22 = value;
        }

        /// <summary>
        /// text38 is shared with ProductName.
        /// </summary>
        internal string GetText38()
        {
            return text38;
        }

        internal void SetText38(string value)
        {
            text38 = value;
        }

        /// <summary>
        /// number23 is shared with DiscountTotal.
        /// </summary>
        internal double GetNumber23()
        {
            return number23;
        }

        internal void SetNumber23(double value)
        {
            number23 = value;
        }

        /// <summary>
        /// text39 is shared with PosNo.
        /// </summary>
        internal string GetText39()
        {
            return text39;
        }

        internal void SetText39(string value)
        {
            text39 = value;
        }

        /// <summary>
        /// text40 is shared with DiscountYn. It is a string, so any text is accepted, not just two
        /// values.
        /// </summary>
        internal string GetText40()
        {
            return text40;
        }

        internal void SetText40(string value)
        {
            text40 = value;
        }

        /// <summary>
        /// number24 is shared with TotalAmount.
        /// </summary>
        internal double GetNumber24()
        {
            return number24;
        }

        internal void SetNumber24(double value)
        {
            number24 = value;
        }

        /// <summary>
        /// number25 is shared with LineAmount. It is stored on its own: SetNumber20(2.5) and
        /// SetNumber21(4) leave it at its prior value, for example 0.0, because no member computes
        /// it.
        /// </summary>
        internal double GetNumber25()
        {
            return number25;
        }

        internal void SetNumber25(double value)
        {
            number25 = value;
        }

        /// <summary>
        /// text41 is shared with SourceType.
        /// </summary>
        internal string GetText41()
        {
            return text41;
        }

        internal void SetText41(string value)
        {
            text41 = value;
        }

        /// <summary>
        /// text42 is shared with DiscountText.
        /// </summary>
        internal string GetText42()
        {
            return text42;
        }

        internal void SetText42(string value)
        {
            text42 = value;
        }

        /// <summary>
        /// text43 is shared with SaleFlag.
        /// </summary>
        internal string GetText43()
        {
            return text43;
        }

        internal void SetText43(string value)
        {
            text43 = value;
        }

        /// <summary>
        /// text44 is shared with Text44.
        /// </summary>
        internal string GetText44()
        {
            return text44;
        }

        internal void SetText44(string value)
        {
            text44 = value;
        }

        /// <summary>
        /// text45 is shared with ShopCode.
        /// </summary>
        internal string GetText45()
        {
            return text45;
        }

        internal void SetText45(string value)
        {
            text45 = value;
        }

        /// <summary>
        /// number26 is shared with Number26.
        /// </summary>
        internal double GetNumber26()
        {
            return number26;
        }

        internal void SetNumber26(double value)
        {
            number26 = value;
        }

        /// <summary>
        /// text46 is shared with StatusFlag.
        /// </summary>
        internal string GetText46()
        {
            return text46;
        }

        internal void SetText46(string value)
        {
            text46 = value;
        }

        /// <summary>
        /// number27 is shared with ServiceAmount.
        /// </summary>
        internal double GetNumber27()
        {
            return number27;
        }

        internal void SetNumber27(double value)
        {
            number27 = value;
        }

        /// <summary>
        /// GetNumber28 through SetNumber29 pair with Number28 and Number29.
        /// </summary>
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

        /// <summary>
        /// text47 is shared with PickupFlag.
        /// </summary>
        internal string GetText47()
        {
            return text47;
        }

        internal void SetText47(string value)
        {
            text47 = value;
        }

        /// <summary>
        /// text48 is shared with ProductCode.
        /// </summary>
        internal string GetText48()
        {
            return text48;
        }

        internal void SetText48(string value)
        {
            text48 = value;
        }

        /// <summary>
        /// number30 is shared with PointAmount. It is a different field from number01, which
        /// CrmPointAmount uses.
        /// </summary>
        internal double GetNumber30()
        {
            return number30;
        }

        internal void SetNumber30(double value)
        {
            number30 = value;
        }

        /// <summary>
        /// GetText49 through SetText50 pair with Text49 and Text50.
        /// </summary>
        internal string GetText49()
        {
            return text49;
        }

        internal void SetText49(string value)
        {
            text49 = value;
        }

        internal string GetText50()
        {
            return text50;
        }

        internal void SetText50(string value)
        {
            text50 = value;
        }

        /// <summary>
        /// Each string field calls a.ColumnNames.ems() once per new instance, in declaration order.
        /// C# runs these initializers before the base constructor, so every string field is set
        /// before RecordBase's constructor code runs.
        /// </summary>
        private string text01 = a.ColumnNames.ems();

        private string text02 = a.ColumnNames.ems();

        private string text03 = a.ColumnNames.ems();

        /// <summary>
        /// Double fields have no initializer and start at 0.0. A getter cannot tell an unset amount
        /// from one explicitly set to zero.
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

        /// <summary>
        /// Number and text fields are interleaved. The order only decides the sequence of ems()
        /// calls, since the number fields between them run no initializer.
        /// </summary>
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

        /// <summary>
        /// text50 is the last field, so its ems() call is the final initializer to run before any
        /// constructor body.
        /// </summary>
        private string text50 = a.ColumnNames.ems();

        // Property accessors over the fields above: TextNN and NumberNN where the field's use has
        // no name, then the named ones.

        internal double Number02 { get { return number02; } set { number02 = value; } }

        /// <summary>
        /// The numbered properties from Number03 to Number16 hold no logic. Turning one into an
        /// auto-property would give it separate storage, cutting it off from the matching Get/Set
        /// methods that read the private field.
        /// </summary>
        internal double Number03 { get { return number03; } set { number03 = value; } }

        internal double Number05 { get { return number05; } set { number05 = value; } }

        internal double Number06 { get { return number06; } set { number06 = value; } }

        internal double Number07 { get { return number07; } set { number07 = value; } }

        internal double Number08 { get { return number08; } set { number08 = value; } }

        internal double Number09 { get { return number09; } set { number09 = value; } }

        internal double Number10 { get { return number10; } set { number10 = value; } }

        internal double Number11 { get { return number11; } set { number11 = value; } }

        internal double Number12 { get { return number12; } set { number12 = value; } }

        internal double Number13 { get { return number13; } set { number13 = value; } }

        internal double Number14 { get { return number14; } set { number14 = value; } }

        internal double Number15 { get { return number15; } set { number15 = value; } }

        internal double Number16 { get { return number16; } set { number16 = value; } }

        /// <summary>
        /// The numbered text properties from Text05 to Text10 return the live reference held in the
        /// field, null included, just as their GetText methods do.
        /// </summary>
        internal string Text05 { get { return text05; } set { text05 = value; } }

        internal string Text06 { get { return text06; } set { text06 = value; } }

        internal string Text07 { get { return text07; } set { text07 = value; } }

        internal string Text08 { get { return text08; } set { text08 = value; } }

        internal string Text09 { get { return text09; } set { text09 = value; } }

        internal string Text10 { get { return text10; } set { text10 = value; } }

        /// <summary>
        /// The numbered properties interleave number and text fields. Each one still touches only
        /// the field whose digits and type match its name.
        /// </summary>
        internal double Number18 { get { return number18; } set { number18 = value; } }

        internal string Text14 { get { return text14; } set { text14 = value; } }

        internal string Text16 { get { return text16; } set { text16 = value; } }

        internal string Text18 { get { return text18; } set { text18 = value; } }

        internal string Text19 { get { return text19; } set { text19 = value; } }

        internal string Text20 { get { return text20; } set { text20 = value; } }

        internal string Text25 { get { return text25; } set { text25 = value; } }

        internal string Text26 { get { return text26; } set { text26 = value; } }

        internal string Text27 { get { return text27; } set { text27 = value; } }

        internal double Number22 { get { return number22; } set { number22 = value; } }

        internal string Text44 { get { return text44; } set { text44 = value; } }

        internal double Number26 { get { return number26; } set { number26 = value; } }

        internal double Number28 { get { return number28; } set { number28 = value; } }

        internal double Number29 { get { return number29; } set { number29 = value; } }

        internal string Text49 { get { return text49; } set { text49 = value; } }

        internal string Text50 { get { return text50; } set { text50 = value; } }

        /// <summary>
        /// From here the named properties map to fields whose digits follow no pattern: ShopCode
        /// uses text45, PosNo text39 and SaleDate text24. Renaming a field requires checking both
        /// its property and its Get/Set pair.
        /// </summary>
        internal string ShopCode { get { return text45; } set { text45 = value; } }

        internal string PosNo { get { return text39; } set { text39 = value; } }

        internal string SaleDate { get { return text24; } set { text24 = value; } }

        /// <summary>
        /// BillNo, OrderFlag and OrderNo use three separate fields (text22, text21, text28), so
        /// setting one never changes another.
        /// </summary>
        internal string BillNo { get { return text22; } set { text22 = value; } }

        internal string OrderFlag { get { return text21; } set { text21 = value; } }

        internal string OrderNo { get { return text28; } set { text28 = value; } }

        internal string TableCode { get { return text32; } set { text32 = value; } }

        internal string ItemCode { get { return text36; } set { text36 = value; } }

        internal string ItemType { get { return text37; } set { text37 = value; } }

        /// <summary>
        /// CornerCode and TaxFlag use text03 and text01, two of the earliest fields, despite
        /// appearing late in the property list.
        /// </summary>
        internal string CornerCode { get { return text03; } set { text03 = value; } }

        internal string TaxFlag { get { return text01; } set { text01 = value; } }

        internal string PickupFlag { get { return text47; } set { text47 = value; } }

        internal string ItemName { get { return text12; } set { text12 = value; } }

        /// <summary>
        /// UnitPrice, Quantity, LineAmount and TotalAmount use number20, number21, number25 and
        /// number24. Each is set on its own; none is computed from the others.
        /// </summary>
        internal double UnitPrice { get { return number20; } set { number20 = value; } }

        internal string PrintName { get { return text31; } set { text31 = value; } }

        internal double Quantity { get { return number21; } set { number21 = value; } }

        internal double LineAmount { get { return number25; } set { number25 = value; } }

        internal double TotalAmount { get { return number24; } set { number24 = value; } }

        /// <summary>
        /// DiscountTotal (number23) and DiscountAmount (number17) are separate fields. Writing one
        /// leaves the other unchanged.
        /// </summary>
        internal double DiscountTotal { get { return number23; } set { number23 = value; } }

        internal double VatAmount { get { return number04; } set { number04 = value; } }

        /// <summary>
        /// NetAmount uses number19 and VatAmount uses number04. Neither is derived from TotalAmount
        /// or any other amount here.
        /// </summary>
        internal double NetAmount { get { return number19; } set { number19 = value; } }

        internal double ServiceAmount { get { return number27; } set { number27 = value; } }

        /// <summary>
        /// DiscountYn is a string over text40, so any text, null included, is stored as given.
        /// </summary>
        internal string DiscountYn { get { return text40; } set { text40 = value; } }

        internal double DiscountAmount { get { return number17; } set { number17 = value; } }

        internal double PointAmount { get { return number30; } set { number30 = value; } }

        /// <summary>
        /// StatusFlag (text46), SaleFlag (text43) and ActionFlag (text30) are three distinct
        /// fields, each changed only through its own property or method pair.
        /// </summary>
        internal string StatusFlag { get { return text46; } set { text46 = value; } }

        internal string ProductCode { get { return text48; } set { text48 = value; } }

        internal string DetailNo { get { return text11; } set { text11 = value; } }

        internal string PosType { get { return text34; } set { text34 = value; } }

        internal string OptionCode { get { return text33; } set { text33 = value; } }

        internal string OrderTime { get { return text35; } set { text35 = value; } }

        internal string SourceType { get { return text41; } set { text41 = value; } }

        internal string SaleFlag { get { return text43; } set { text43 = value; } }

        internal string ClassCode { get { return text23; } set { text23 = value; } }

        internal string ActionFlag { get { return text30; } set { text30 = value; } }

        internal string CouponCode { get { return text29; } set { text29 = value; } }

        internal string ProductName { get { return text38; } set { text38 = value; } }

        /// <summary>
        /// CrmPointAmount uses number01, the first number field. It is separate from PointAmount,
        /// which uses number30.
        /// </summary>
        internal double CrmPointAmount { get { return number01; } set { number01 = value; } }

        /// <summary>
        /// The discount-named string properties from here to the end use six different fields:
        /// text17, text42, text13, text02, text15 and text04.
        /// </summary>
        internal string DiscountCode { get { return text17; } set { text17 = value; } }

        internal string DiscountText { get { return text42; } set { text42 = value; } }

        internal string DiscountName { get { return text13; } set { text13 = value; } }

        internal string DiscountLabel { get { return text02; } set { text02 = value; } }

        internal string DiscountReasonCode { get { return text15; } set { text15 = value; } }

        /// <summary>
        /// DiscountReasonName closes the list and is the only property over text04. GetText04 and
        /// SetText04 reach the same field.
        /// </summary>
        internal string DiscountReasonName { get { return text04; } set { text04 = value; } }
    }
}
