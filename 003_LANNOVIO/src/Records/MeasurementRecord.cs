/*
 * Holds one record's values in flat private fields of three kinds, text labels, double measures
 * and int quantities, each read and written through a pair of same-named methods. A caller stores
 * a value with the one-argument overload and reads it back with the parameterless one. No field
 * depends on another, so writes can come in any order, and a read before any write returns the
 * field's initial value. The named Get methods at the end are read-only views onto selected label
 * and measure fields. A write through a numbered setter therefore changes what the matching named
 * getter returns. Values pass through with no checking, conversion or arithmetic.
 */
namespace Records
{
    /// <summary>
    /// The type is internal, so only its own assembly can use it, and every accessor below is
    /// internal too. All state lives in instance fields, so each record object keeps its own
    /// values, and setting a field on one instance leaves every other instance unchanged.
    /// </summary>
    internal class MeasurementRecord : App.Domain.RecordBase
    {
        /// <summary>
        /// Every label field gets its starting value from its own call to a.ColumnNames.ems(), so
        /// one construction makes sixty-three such calls. C# runs instance field initializers in
        /// declaration order and before the body of the RecordBase constructor. The call for label1
        /// therefore comes first and the call for label63 last.
        /// </summary>
        private string label1 = a.ColumnNames.ems();
        private string label2 = a.ColumnNames.ems();
        /// <summary>
        /// Measures start at 0.0, which is also what the setter stores when given zero. A reading
        /// of 0.0 cannot tell a measure that was never set from one set to zero, so any code that
        /// needs that distinction cannot get it from this record.
        /// </summary>
        private double measure1 = 0.0;
        private double measure2 = 0.0;
        private double measure3 = 0.0;
        private double measure4 = 0.0;
        private double measure5 = 0.0;
        /// <summary>
        /// Labels and measures are declared interleaved rather than grouped by type. Declaration
        /// order alone decides when each initializer runs, so label3 and label4 are initialized
        /// after label1 and label2 and before label5, with the measure fields between them.
        /// </summary>
        private string label3 = a.ColumnNames.ems();
        private string label4 = a.ColumnNames.ems();
        private double measure6 = 0.0;
        private string label5 = a.ColumnNames.ems();
        private string label6 = a.ColumnNames.ems();
        private double measure7 = 0.0;
        private double measure8 = 0.0;
        private double measure9 = 0.0;
        private double measure10 = 0.0;
        private double measure11 = 0.0;
        private double measure12 = 0.0;
        private double measure13 = 0.0;
        private double measure14 = 0.0;
        private double measure15 = 0.0;
        private double measure16 = 0.0;
        private double measure17 = 0.0;
        private double measure18 = 0.0;
        private double measure19 = 0.0;
        private double measure20 = 0.0;
        private double measure21 = 0.0;
        /// <summary>
        /// Positions in this list carry no meaning for the code. Each field is reached only through
        /// its own accessor pair, so adding or moving a declaration changes nothing except the
        /// order in which the initializers run.
        /// </summary>
        private string label7 = a.ColumnNames.ems();
        private string label8 = a.ColumnNames.ems();
        private double measure22 = 0.0;
        private string label9 = a.ColumnNames.ems();
        private double measure23 = 0.0;
        private string label10 = a.ColumnNames.ems();
        private string label11 = a.ColumnNames.ems();
        private double measure24 = 0.0;
        private string label12 = a.ColumnNames.ems();
        private string label13 = a.ColumnNames.ems();
        private string label14 = a.ColumnNames.ems();
        private string label15 = a.ColumnNames.ems();
        private string label16 = a.ColumnNames.ems();
        private string label17 = a.ColumnNames.ems();
        private string label18 = a.ColumnNames.ems();
        private string label19 = a.ColumnNames.ems();
        private string label20 = a.ColumnNames.ems();
        private string label21 = a.ColumnNames.ems();
        private string label22 = a.ColumnNames.ems();
        private string label23 = a.ColumnNames.ems();
        private string label24 = a.ColumnNames.ems();
        private string label25 = a.ColumnNames.ems();
        private string label26 = a.ColumnNames.ems();
        private string label27 = a.ColumnNames.ems();
        private string label28 = a.ColumnNames.ems();
        /// <summary>
        /// Measure25 through measure27 sit among label fields but behave like every other measure:
        /// they start at 0.0 and change only through their own setter.
        /// </summary>
        private double measure25 = 0.0;
        private string label29 = a.ColumnNames.ems();
        private double measure26 = 0.0;
        private double measure27 = 0.0;
        private string label30 = a.ColumnNames.ems();
        /// <summary>
        /// The five quantities are int fields starting at 0. Their accessors are named by appending
        /// 2 to the field name, so quantity12 reads and writes quantity1 and quantity52 reads and
        /// writes quantity5.
        /// </summary>
        private int quantity1 = 0;
        private int quantity2 = 0;
        private int quantity3 = 0;
        private int quantity4 = 0;
        private int quantity5 = 0;
        private string label31 = a.ColumnNames.ems();
        private string label32 = a.ColumnNames.ems();
        private string label33 = a.ColumnNames.ems();
        private string label34 = a.ColumnNames.ems();
        /// <summary>
        /// A few fields are read by the named getters at the end: measure28 by GetPaidAmount,
        /// label34 by GetTableCode and label37 by GetPosInsertTime. Changing these fields also
        /// changes what those getters return.
        /// </summary>
        private double measure28 = 0.0;
        private string label35 = a.ColumnNames.ems();
        private string label36 = a.ColumnNames.ems();
        private string label37 = a.ColumnNames.ems();
        private double measure29 = 0.0;
        private string label38 = a.ColumnNames.ems();
        private string label39 = a.ColumnNames.ems();
        private string label40 = a.ColumnNames.ems();
        private string label41 = a.ColumnNames.ems();
        private double measure30 = 0.0;
        private string label42 = a.ColumnNames.ems();
        private string label43 = a.ColumnNames.ems();
        private double measure31 = 0.0;
        private string label44 = a.ColumnNames.ems();
        private string label45 = a.ColumnNames.ems();
        private string label46 = a.ColumnNames.ems();
        private double measure32 = 0.0;
        private double measure33 = 0.0;
        private double measure34 = 0.0;
        private string label47 = a.ColumnNames.ems();
        private string label48 = a.ColumnNames.ems();
        private string label49 = a.ColumnNames.ems();
        private string label50 = a.ColumnNames.ems();
        private string label51 = a.ColumnNames.ems();
        private string label52 = a.ColumnNames.ems();
        /// <summary>
        /// Measures 36 through 40 form a run with no label between them. Each keeps its own value,
        /// and setting one leaves its neighbours at whatever they held before.
        /// </summary>
        private double measure35 = 0.0;
        private string label53 = a.ColumnNames.ems();
        private double measure36 = 0.0;
        private double measure37 = 0.0;
        private double measure38 = 0.0;
        private double measure39 = 0.0;
        private double measure40 = 0.0;
        private string label54 = a.ColumnNames.ems();
        private double measure41 = 0.0;
        private double measure42 = 0.0;
        private string label55 = a.ColumnNames.ems();
        private string label56 = a.ColumnNames.ems();
        private string label57 = a.ColumnNames.ems();
        private string label58 = a.ColumnNames.ems();
        private string label59 = a.ColumnNames.ems();
        private string label60 = a.ColumnNames.ems();
        private string label61 = a.ColumnNames.ems();
        private string label62 = a.ColumnNames.ems();
        /// <summary>
        /// Measure44, measure49, measure51 and measure53 from this run are also exposed through
        /// named getters at the end of the class.
        /// </summary>
        private double measure43 = 0.0;
        private double measure44 = 0.0;
        private double measure45 = 0.0;
        private double measure46 = 0.0;
        private double measure47 = 0.0;
        private double measure48 = 0.0;
        private double measure49 = 0.0;
        private double measure50 = 0.0;
        private double measure51 = 0.0;
        private string label63 = a.ColumnNames.ems();
        private double measure52 = 0.0;
        private double measure53 = 0.0;
        private double measure54 = 0.0;
        /// <summary>
        /// Returns the stored reference as is. Until Label1(string) runs, this is whatever the
        /// label1 initializer produced.
        /// </summary>
        internal string Label1()
        {
            return this.label1;
        }

        /// <summary>
        /// Stores the argument unchanged: null, empty or very long text is kept with no trimming or
        /// length check, and it replaces the previous value. The next Label1() call returns this
        /// same reference.
        /// </summary>
        internal void Label1(string value)
        {
            this.label1 = value;
        }

        internal string Label2()
        {
            return this.label2;
        }

        internal void Label2(string value)
        {
            this.label2 = value;
        }

        /// <summary>
        /// Returns the stored double exactly as last written. Since nothing here does arithmetic, a
        /// NaN or infinity that was set comes back unchanged.
        /// </summary>
        internal double Measure1()
        {
            return this.measure1;
        }

        /// <summary>
        /// Accepts any double. An int argument converts implicitly, so Measure1(5) stores 5.0.
        /// Reads and writes take no lock, and C# does not guarantee that double reads and writes
        /// are atomic, so threads sharing one instance must coordinate their own access.
        /// </summary>
        internal void Measure1(double value)
        {
            this.measure1 = value;
        }

        internal double Measure2()
        {
            return this.measure2;
        }

        internal void Measure2(double value)
        {
            this.measure2 = value;
        }

        internal double Measure3()
        {
            return this.measure3;
        }

        internal void Measure3(double value)
        {
            this.measure3 = value;
        }

        internal double Measure4()
        {
            return this.measure4;
        }

        internal void Measure4(double value)
        {
            this.measure4 = value;
        }

        internal double Measure5()
        {
            return this.measure5;
        }

        internal void Measure5(double value)
        {
            this.measure5 = value;
        }

        /// <summary>
        /// The label accessors all follow one pattern. The parameterless overload returns the field
        /// and the string overload overwrites it, and overload resolution picks between them by
        /// argument count alone.
        /// </summary>
        internal string Label3()
        {
            return this.label3;
        }

        internal void Label3(string value)
        {
            this.label3 = value;
        }

        internal string Label4()
        {
            return this.label4;
        }

        internal void Label4(string value)
        {
            this.label4 = value;
        }

        /// <summary>
        /// Measure6 works like Measure1: the getter returns the last stored double, or 0.0 if the
        /// setter was never called.
        /// </summary>
        internal double Measure6()
        {
            return this.measure6;
        }

        internal void Measure6(double value)
        {
            this.measure6 = value;
        }

        internal string Label5()
        {
            return this.label5;
        }

        internal void Label5(string value)
        {
            this.label5 = value;
        }

        internal string Label6()
        {
            return this.label6;
        }

        internal void Label6(string value)
        {
            this.label6 = value;
        }

        /// <summary>
        /// Measures 7 through 21 each have an independent getter and setter. Writing Measure7(2.5)
        /// changes only measure7, and Measure8() still returns its own value.
        /// </summary>
        internal double Measure7()
        {
            return this.measure7;
        }

        internal void Measure7(double value)
        {
            this.measure7 = value;
        }

        internal double Measure8()
        {
            return this.measure8;
        }

        internal void Measure8(double value)
        {
            this.measure8 = value;
        }

        internal double Measure9()
        {
            return this.measure9;
        }

        internal void Measure9(double value)
        {
            this.measure9 = value;
        }

        internal double Measure10()
        {
            return this.measure10;
        }

        internal void Measure10(double value)
        {
            this.measure10 = value;
        }

        internal double Measure11()
        {
            return this.measure11;
        }

        internal void Measure11(double value)
        {
            this.measure11 = value;
        }

        internal double Measure12()
        {
            return this.measure12;
        }

        internal void Measure12(double value)
        {
            this.measure12 = value;
        }

        internal double Measure13()
        {
            return this.measure13;
        }

        internal void Measure13(double value)
        {
            this.measure13 = value;
        }

        internal double Measure14()
        {
            return this.measure14;
        }

        internal void Measure14(double value)
        {
            this.measure14 = value;
        }

        internal double Measure15()
        {
            return this.measure15;
        }

        internal void Measure15(double value)
        {
            this.measure15 = value;
        }

        internal double Measure16()
        {
            return this.measure16;
        }

        internal void Measure16(double value)
        {
            this.measure16 = value;
        }

        internal double Measure17()
        {
            return this.measure17;
        }

        internal void Measure17(double value)
        {
            this.measure17 = value;
        }

        internal double Measure18()
        {
            return this.measure18;
        }

        internal void Measure18(double value)
        {
            this.measure18 = value;
        }

        internal double Measure19()
        {
            return this.measure19;
        }

        internal void Measure19(double value)
        {
            this.measure19 = value;
        }

        internal double Measure20()
        {
            return this.measure20;
        }

        internal void Measure20(double value)
        {
            this.measure20 = value;
        }

        internal double Measure21()
        {
            return this.measure21;
        }

        internal void Measure21(double value)
        {
            this.measure21 = value;
        }

        /// <summary>
        /// Label7 returns the stored text or the initializer's result. No named getter reads
        /// label7, so this accessor pair is its only path.
        /// </summary>
        internal string Label7()
        {
            return this.label7;
        }

        internal void Label7(string value)
        {
            this.label7 = value;
        }

        internal string Label8()
        {
            return this.label8;
        }

        internal void Label8(string value)
        {
            this.label8 = value;
        }

        /// <summary>
        /// Measure22 is also read by GetDcmSaleAmount. After Measure22(40.0), both Measure22() and
        /// GetDcmSaleAmount() return 40.0.
        /// </summary>
        internal double Measure22()
        {
            return this.measure22;
        }

        internal void Measure22(double value)
        {
            this.measure22 = value;
        }

        internal string Label9()
        {
            return this.label9;
        }

        internal void Label9(string value)
        {
            this.label9 = value;
        }

        internal double Measure23()
        {
            return this.measure23;
        }

        internal void Measure23(double value)
        {
            this.measure23 = value;
        }

        /// <summary>
        /// Label10 and Label11 are separate fields with separate accessor pairs. Setting one leaves
        /// the other untouched.
        /// </summary>
        internal string Label10()
        {
            return this.label10;
        }

        internal void Label10(string value)
        {
            this.label10 = value;
        }

        internal string Label11()
        {
            return this.label11;
        }

        internal void Label11(string value)
        {
            this.label11 = value;
        }

        internal double Measure24()
        {
            return this.measure24;
        }

        internal void Measure24(double value)
        {
            this.measure24 = value;
        }

        /// <summary>
        /// Labels 12 through 28 form a run of text fields. Each getter returns the reference last
        /// stored by its paired setter, including null if null was passed.
        /// </summary>
        internal string Label12()
        {
            return this.label12;
        }

        internal void Label12(string value)
        {
            this.label12 = value;
        }

        internal string Label13()
        {
            return this.label13;
        }

        internal void Label13(string value)
        {
            this.label13 = value;
        }

        internal string Label14()
        {
            return this.label14;
        }

        internal void Label14(string value)
        {
            this.label14 = value;
        }

        internal string Label15()
        {
            return this.label15;
        }

        internal void Label15(string value)
        {
            this.label15 = value;
        }

        internal string Label16()
        {
            return this.label16;
        }

        internal void Label16(string value)
        {
            this.label16 = value;
        }

        internal string Label17()
        {
            return this.label17;
        }

        internal void Label17(string value)
        {
            this.label17 = value;
        }

        internal string Label18()
        {
            return this.label18;
        }

        internal void Label18(string value)
        {
            this.label18 = value;
        }

        internal string Label19()
        {
            return this.label19;
        }

        internal void Label19(string value)
        {
            this.label19 = value;
        }

        internal string Label20()
        {
            return this.label20;
        }

        internal void Label20(string value)
        {
            this.label20 = value;
        }

        internal string Label21()
        {
            return this.label21;
        }

        internal void Label21(string value)
        {
            this.label21 = value;
        }

        internal string Label22()
        {
            return this.label22;
        }

        internal void Label22(string value)
        {
            this.label22 = value;
        }

        internal string Label23()
        {
            return this.label23;
        }

        internal void Label23(string value)
        {
            this.label23 = value;
        }

        internal string Label24()
        {
            return this.label24;
        }

        internal void Label24(string value)
        {
            this.label24 = value;
        }

        internal string Label25()
        {
            return this.label25;
        }

        internal void Label25(string value)
        {
            this.label25 = value;
        }

        internal string Label26()
        {
            return this.label26;
        }

        internal void Label26(string value)
        {
            this.label26 = value;
        }

        internal string Label27()
        {
            return this.label27;
        }

        internal void Label27(string value)
        {
            this.label27 = value;
        }

        internal string Label28()
        {
            return this.label28;
        }

        internal void Label28(string value)
        {
            this.label28 = value;
        }

        /// <summary>
        /// Measure25 returns measure25, which starts at 0.0 and changes only through
        /// Measure25(double).
        /// </summary>
        internal double Measure25()
        {
            return this.measure25;
        }

        internal void Measure25(double value)
        {
            this.measure25 = value;
        }

        /// <summary>
        /// Label29 is the field that GetCode returns. Label29("A1") makes both Label29() and
        /// GetCode() return "A1".
        /// </summary>
        internal string Label29()
        {
            return this.label29;
        }

        internal void Label29(string value)
        {
            this.label29 = value;
        }

        internal double Measure26()
        {
            return this.measure26;
        }

        internal void Measure26(double value)
        {
            this.measure26 = value;
        }

        /// <summary>
        /// Measure27 is the field behind GetExpectedPayAmount. A value stored here is what that
        /// getter reports, with no adjustment.
        /// </summary>
        internal double Measure27()
        {
            return this.measure27;
        }

        internal void Measure27(double value)
        {
            this.measure27 = value;
        }

        internal string Label30()
        {
            return this.label30;
        }

        internal void Label30(string value)
        {
            this.label30 = value;
        }

        /// <summary>
        /// Reads quantity1. An int holds -2147483648 to 2147483647, and since nothing here adds or
        /// scales, a stored value comes back exactly.
        /// </summary>
        internal int quantity12()
        {
            return this.quantity1;
        }

        /// <summary>
        /// Stores any int, including zero and negative values. A value passed here is what
        /// quantity12() returns next.
        /// </summary>
        internal void quantity12(int value)
        {
            this.quantity1 = value;
        }

        internal int quantity22()
        {
            return this.quantity2;
        }

        internal void quantity22(int value)
        {
            this.quantity2 = value;
        }

        internal int quantity32()
        {
            return this.quantity3;
        }

        internal void quantity32(int value)
        {
            this.quantity3 = value;
        }

        internal int quantity42()
        {
            return this.quantity4;
        }

        internal void quantity42(int value)
        {
            this.quantity4 = value;
        }

        /// <summary>
        /// quantity52 reads quantity5. The name differs from the field, so a search for quantity5
        /// alone does not find its accessor.
        /// </summary>
        internal int quantity52()
        {
            return this.quantity5;
        }

        internal void quantity52(int value)
        {
            this.quantity5 = value;
        }

        /// <summary>
        /// Labels 31 through 34 each have their own accessor pair. Label34 also feeds GetTableCode.
        /// </summary>
        internal string Label31()
        {
            return this.label31;
        }

        internal void Label31(string value)
        {
            this.label31 = value;
        }

        internal string Label32()
        {
            return this.label32;
        }

        internal void Label32(string value)
        {
            this.label32 = value;
        }

        internal string Label33()
        {
            return this.label33;
        }

        internal void Label33(string value)
        {
            this.label33 = value;
        }

        internal string Label34()
        {
            return this.label34;
        }

        internal void Label34(string value)
        {
            this.label34 = value;
        }

        /// <summary>
        /// Measure28 is the field returned by GetPaidAmount. Writing Measure28(75.0) makes
        /// GetPaidAmount() return 75.0.
        /// </summary>
        internal double Measure28()
        {
            return this.measure28;
        }

        internal void Measure28(double value)
        {
            this.measure28 = value;
        }

        internal string Label35()
        {
            return this.label35;
        }

        internal void Label35(string value)
        {
            this.label35 = value;
        }

        internal string Label36()
        {
            return this.label36;
        }

        internal void Label36(string value)
        {
            this.label36 = value;
        }

        /// <summary>
        /// Label37 is also returned by GetPosInsertTime. The value stays text, with no parsing into
        /// a time.
        /// </summary>
        internal string Label37()
        {
            return this.label37;
        }

        internal void Label37(string value)
        {
            this.label37 = value;
        }

        internal double Measure29()
        {
            return this.measure29;
        }

        internal void Measure29(double value)
        {
            this.measure29 = value;
        }

        internal string Label38()
        {
            return this.label38;
        }

        internal void Label38(string value)
        {
            this.label38 = value;
        }

        internal string Label39()
        {
            return this.label39;
        }

        internal void Label39(string value)
        {
            this.label39 = value;
        }

        internal string Label40()
        {
            return this.label40;
        }

        internal void Label40(string value)
        {
            this.label40 = value;
        }

        internal string Label41()
        {
            return this.label41;
        }

        internal void Label41(string value)
        {
            this.label41 = value;
        }

        /// <summary>
        /// Measure30 and measure31 have no named getter, so their paired methods are the only way
        /// to read them.
        /// </summary>
        internal double Measure30()
        {
            return this.measure30;
        }

        internal void Measure30(double value)
        {
            this.measure30 = value;
        }

        internal string Label42()
        {
            return this.label42;
        }

        internal void Label42(string value)
        {
            this.label42 = value;
        }

        internal string Label43()
        {
            return this.label43;
        }

        internal void Label43(string value)
        {
            this.label43 = value;
        }

        internal double Measure31()
        {
            return this.measure31;
        }

        internal void Measure31(double value)
        {
            this.measure31 = value;
        }

        internal string Label44()
        {
            return this.label44;
        }

        internal void Label44(string value)
        {
            this.label44 = value;
        }

        internal string Label45()
        {
            return this.label45;
        }

        internal void Label45(string value)
        {
            this.label45 = value;
        }

        internal string Label46()
        {
            return this.label46;
        }

        internal void Label46(string value)
        {
            this.label46 = value;
        }

        /// <summary>
        /// Measures 32, 33 and 34 change independently. The record keeps no sum or total across
        /// them.
        /// </summary>
        internal double Measure32()
        {
            return this.measure32;
        }

        internal void Measure32(double value)
        {
            this.measure32 = value;
        }

        internal double Measure33()
        {
            return this.measure33;
        }

        internal void Measure33(double value)
        {
            this.measure33 = value;
        }

        internal double Measure34()
        {
            return this.measure34;
        }

        internal void Measure34(double value)
        {
            this.measure34 = value;
        }

        internal string Label47()
        {
            return this.label47;
        }

        internal void Label47(string value)
        {
            this.label47 = value;
        }

        internal string Label48()
        {
            return this.label48;
        }

        internal void Label48(string value)
        {
            this.label48 = value;
        }

        /// <summary>
        /// Label49 backs six named getters at the end of the class. One call such as Label49("X")
        /// changes what all six return to "X".
        /// </summary>
        internal string Label49()
        {
            return this.label49;
        }

        internal void Label49(string value)
        {
            this.label49 = value;
        }

        internal string Label50()
        {
            return this.label50;
        }

        internal void Label50(string value)
        {
            this.label50 = value;
        }

        internal string Label51()
        {
            return this.label51;
        }

        internal void Label51(string value)
        {
            this.label51 = value;
        }

        internal string Label52()
        {
            return this.label52;
        }

        internal void Label52(string value)
        {
            this.label52 = value;
        }

        /// <summary>
        /// Measure35 returns measure35, and 0.0 until Measure35(double) is called.
        /// </summary>
        internal double Measure35()
        {
            return this.measure35;
        }

        internal void Measure35(double value)
        {
            this.measure35 = value;
        }

        internal string Label53()
        {
            return this.label53;
        }

        internal void Label53(string value)
        {
            this.label53 = value;
        }

        internal double Measure36()
        {
            return this.measure36;
        }

        internal void Measure36(double value)
        {
            this.measure36 = value;
        }

        internal double Measure37()
        {
            return this.measure37;
        }

        internal void Measure37(double value)
        {
            this.measure37 = value;
        }

        internal double Measure38()
        {
            return this.measure38;
        }

        internal void Measure38(double value)
        {
            this.measure38 = value;
        }

        internal double Measure39()
        {
            return this.measure39;
        }

        internal void Measure39(double value)
        {
            this.measure39 = value;
        }

        internal double Measure40()
        {
            return this.measure40;
        }

        internal void Measure40(double value)
        {
            this.measure40 = value;
        }

        /// <summary>
        /// Label54 sits between measure runs and behaves like every other label: it holds its
        /// initializer's result until its setter replaces it.
        /// </summary>
        internal string Label54()
        {
            return this.label54;
        }

        internal void Label54(string value)
        {
            this.label54 = value;
        }

        internal double Measure41()
        {
            return this.measure41;
        }

        internal void Measure41(double value)
        {
            this.measure41 = value;
        }

        internal double Measure42()
        {
            return this.measure42;
        }

        internal void Measure42(double value)
        {
            this.measure42 = value;
        }

        internal string Label55()
        {
            return this.label55;
        }

        internal void Label55(string value)
        {
            this.label55 = value;
        }

        internal string Label56()
        {
            return this.label56;
        }

        internal void Label56(string value)
        {
            this.label56 = value;
        }

        internal string Label57()
        {
            return this.label57;
        }

        internal void Label57(string value)
        {
            this.label57 = value;
        }

        internal string Label58()
        {
            return this.label58;
        }

        internal void Label58(string value)
        {
            this.label58 = value;
        }

        /// <summary>
        /// Label59 is the field GetPosNo returns.
        /// </summary>
        internal string Label59()
        {
            return this.label59;
        }

        internal void Label59(string value)
        {
            this.label59 = value;
        }

        internal string Label60()
        {
            return this.label60;
        }

        internal void Label60(string value)
        {
            this.label60 = value;
        }

        internal string Label61()
        {
            return this.label61;
        }

        internal void Label61(string value)
        {
            this.label61 = value;
        }

        /// <summary>
        /// Label62 is the field GetShopCode returns. Setting Label62(null) makes GetShopCode()
        /// return null as well.
        /// </summary>
        internal string Label62()
        {
            return this.label62;
        }

        internal void Label62(string value)
        {
            this.label62 = value;
        }

        /// <summary>
        /// Measure43 begins a run that ends at measure51. Of these, measure44, measure49 and
        /// measure51 are also exposed through named getters.
        /// </summary>
        internal double Measure43()
        {
            return this.measure43;
        }

        internal void Measure43(double value)
        {
            this.measure43 = value;
        }

        internal double Measure44()
        {
            return this.measure44;
        }

        internal void Measure44(double value)
        {
            this.measure44 = value;
        }

        internal double Measure45()
        {
            return this.measure45;
        }

        internal void Measure45(double value)
        {
            this.measure45 = value;
        }

        /// <summary>
        /// Measures 45 through 48 have no named getter, so their paired methods are the only way to
        /// reach them.
        /// </summary>
        internal double Measure46()
        {
            return this.measure46;
        }

        internal void Measure46(double value)
        {
            this.measure46 = value;
        }

        internal double Measure47()
        {
            return this.measure47;
        }

        internal void Measure47(double value)
        {
            this.measure47 = value;
        }

        /// <summary>
        /// Measure48 and measure49 are separate fields. Only measure49 feeds
        /// GetTotalDiscountAmount.
        /// </summary>
        internal double Measure48()
        {
            return this.measure48;
        }

        internal void Measure48(double value)
        {
            this.measure48 = value;
        }

        internal double Measure49()
        {
            return this.measure49;
        }

        internal void Measure49(double value)
        {
            this.measure49 = value;
        }

        internal double Measure50()
        {
            return this.measure50;
        }

        internal void Measure50(double value)
        {
            this.measure50 = value;
        }

        /// <summary>
        /// Measure51 is the field GetTotalSaleAmount returns. It is stored and never calculated
        /// from other measures.
        /// </summary>
        internal double Measure51()
        {
            return this.measure51;
        }

        internal void Measure51(double value)
        {
            this.measure51 = value;
        }

        /// <summary>
        /// Label63 is the last label field, and its initializer runs last among all the label
        /// fields.
        /// </summary>
        internal string Label63()
        {
            return this.label63;
        }

        internal void Label63(string value)
        {
            this.label63 = value;
        }

        internal double Measure52()
        {
            return this.measure52;
        }

        internal void Measure52(double value)
        {
            this.measure52 = value;
        }

        /// <summary>
        /// Measure53 backs GetVatSaleAmount, and measure54 after it has no named getter.
        /// </summary>
        internal double Measure53()
        {
            return this.measure53;
        }

        internal void Measure53(double value)
        {
            this.measure53 = value;
        }

        internal double Measure54()
        {
            return this.measure54;
        }

        /// <summary>
        /// Stores the last measure field. Like every setter here, it neither returns the old value
        /// nor reports a change.
        /// </summary>
        internal void Measure54(double value)
        {
            this.measure54 = value;
        }

        // Named accessors over the fields above.

        internal string GetCode() { return this.label29; }

        /// <summary>
        /// Like GetCode just above, this returns a label field directly. There is no setter under
        /// this name, so the value is written through Label62(string).
        /// </summary>
        internal string GetShopCode() { return this.label62; }

        /// <summary>
        /// Returns label59 with no copying or formatting, so a null written there comes back as
        /// null here.
        /// </summary>
        internal string GetPosNo() { return this.label59; }

        /// <summary>
        /// Returns the raw text in label49. Nothing here parses or formats it.
        /// </summary>
        internal string GetSaleDate() { return this.label49; }

        /// <summary>
        /// Reads the same label49 field as GetSaleDate, so the two always return the same
        /// reference.
        /// </summary>
        internal string GetPrintSaleDate() { return this.label49; }

        /// <summary>
        /// Also reads label49. After Label49("X"), this returns "X" as well.
        /// </summary>
        internal string GetDatabasePath() { return this.label49; }

        /// <summary>
        /// Returns label49, the same field the four getters above read.
        /// </summary>
        internal string GetOrderNo() { return this.label49; }

        /// <summary>
        /// Another reader of label49. Its result matches GetOrderNo's on the same instance.
        /// </summary>
        internal string GetKey() { return this.label49; }

        /// <summary>
        /// Returns label34, which is written through Label34(string).
        /// </summary>
        internal string GetTableCode() { return this.label34; }

        /// <summary>
        /// Returns label49, the sixth named getter over that field, so it reports the same text as
        /// GetSaleDate.
        /// </summary>
        internal string PaymentSummaryByDateByCrdcpByTime() { return this.label49; }

        /// <summary>
        /// Returns label37 as text. Any conversion to a time value is left to the caller.
        /// </summary>
        internal string GetPosInsertTime() { return this.label37; }

        /// <summary>
        /// Returns measure51 unchanged. The record does not add up other amounts, so after
        /// Measure51(1200.0) and Measure49(200.0) this still returns 1200.0.
        /// </summary>
        internal double GetTotalSaleAmount() { return this.measure51; }

        /// <summary>
        /// Returns measure49, the discount value set through Measure49(double), with no sign or
        /// range check.
        /// </summary>
        internal double GetTotalDiscountAmount() { return this.measure49; }

        /// <summary>
        /// Returns measure44. It is stored rather than computed from the sale amounts.
        /// </summary>
        internal double GetVatAmount() { return this.measure44; }

        /// <summary>
        /// Returns measure22, the same value Measure22() gives.
        /// </summary>
        internal double GetDcmSaleAmount() { return this.measure22; }

        /// <summary>
        /// Returns measure53. Nothing relates it to GetVatAmount or GetTotalSaleAmount.
        /// </summary>
        internal double GetVatSaleAmount() { return this.measure53; }

        /// <summary>
        /// Returns measure27, set through Measure27(double).
        /// </summary>
        internal double GetExpectedPayAmount() { return this.measure27; }

        /// <summary>
        /// Returns measure28. The record does not compare it with GetExpectedPayAmount, so an
        /// underpaid or overpaid state shows only when a caller compares the two.
        /// </summary>
        internal double GetPaidAmount() { return this.measure28; }
    }
}
