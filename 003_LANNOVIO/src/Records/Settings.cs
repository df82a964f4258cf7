/*
 * Holds one flat record of text and numeric values, with each value kept in its own numbered
 * private field. Every field can be reached through a SlotN()/SetSlotN() method pair, and many can
 * also be reached through upper-case properties named like table columns. Both routes read and
 * write the same field, so a change made through one is seen through the other. Numeric slots are
 * doubles that start at 0, and text slots are seeded per instance by one shared initializer call.
 * One text slot has an extra path that stores raw text and reads it back converted to a number.
 */
namespace Records
{
	/// <summary>
	/// The class holds no logic beyond field access: getters and setters apply no checks or
	/// conversion, with the single exception of GetValue, and nothing here overrides or calls a
	/// member of the base class.
	/// </summary>
	internal class Settings : App.Domain.RecordBase
	{
		/// <summary>
		/// Each text field takes its starting value from the same call, made once per field in
		/// declaration order whenever an instance is constructed; nothing later in the class seeds
		/// the fields again.
		/// </summary>
		private string slot2 = a.ColumnNames.ems();

		/// <summary>
		/// Numeric slots have no initializer, so C# gives them 0.0 until a setter or property
		/// writes them; a caller cannot tell a stored 0 from a slot that was never set.
		/// </summary>
		private double slot1;

		private string slot4 = a.ColumnNames.ems();

		/// <summary>
		/// slot3 has no named property below, so only Slot3() and SetSlot3 reach it, as with
		/// slot13, slot18 to slot23, slot47 and others.
		/// </summary>
		private double slot3;

		/// <summary>
		/// slot5 is written by both SetSlot5 and SetRawText, read raw by Slot5, and read as a
		/// number by GetValue; no column-named property points at it.
		/// </summary>
		private string slot5 = a.ColumnNames.ems();

		private string slot6 = a.ColumnNames.ems();

		private string slot7 = a.ColumnNames.ems();

		private string slot8 = a.ColumnNames.ems();

		private double slot9;

		private string slot10 = a.ColumnNames.ems();

		private string slot11 = a.ColumnNames.ems();

		private string slot12 = a.ColumnNames.ems();

		private string slot13 = a.ColumnNames.ems();

		private string slot14 = a.ColumnNames.ems();

		private string slot15 = a.ColumnNames.ems();

		private string slot16 = a.ColumnNames.ems();

		private string slot17 = a.ColumnNames.ems();

		private string slot18 = a.ColumnNames.ems();

		private string slot19 = a.ColumnNames.ems();

		private string slot20 = a.ColumnNames.ems();

		private double slot21;

		private string slot22 = a.ColumnNames.ems();

		private string slot23 = a.ColumnNames.ems();

		private double slot24;

		private string slot25 = a.ColumnNames.ems();

		private string slot26 = a.ColumnNames.ems();

		private string slot27 = a.ColumnNames.ems();

		private string slot28 = a.ColumnNames.ems();

		private string slot29 = a.ColumnNames.ems();

		private string slot30 = a.ColumnNames.ems();

		private double slot31;

		private string slot32 = a.ColumnNames.ems();

		private string slot33 = a.ColumnNames.ems();

		private string slot34 = a.ColumnNames.ems();

		private string slot35 = a.ColumnNames.ems();

		private string slot36 = a.ColumnNames.ems();

		private string slot37 = a.ColumnNames.ems();

		private string slot38 = a.ColumnNames.ems();

		private string slot39 = a.ColumnNames.ems();

		private string slot40 = a.ColumnNames.ems();

		private string slot41 = a.ColumnNames.ems();

		private string slot42 = a.ColumnNames.ems();

		private string slot43 = a.ColumnNames.ems();

		private string slot44 = a.ColumnNames.ems();

		private string slot45 = a.ColumnNames.ems();

		/// <summary>
		/// slot46 backs SVC_TIP_AMT, while slot47 next to it has no named property.
		/// </summary>
		private double slot46;

		private double slot47;

		private string slot48 = a.ColumnNames.ems();

		private string slot49 = a.ColumnNames.ems();

		private string slot50 = a.ColumnNames.ems();

		private string slot51 = a.ColumnNames.ems();

		private string slot52 = a.ColumnNames.ems();

		private string slot53 = a.ColumnNames.ems();

		private string slot54 = a.ColumnNames.ems();

		private string slot55 = a.ColumnNames.ems();

		private string slot56 = a.ColumnNames.ems();

		/// <summary>
		/// Backs VAT_AMT, which is kept apart from NO_VAT_AMT in slot31.
		/// </summary>
		private double slot57;

		/// <summary>
		/// These are ordinary methods and are called as Slot1() and SetSlot1(x), not through
		/// property syntax.
		/// </summary>
		internal double Slot1()
		{
			// Returns the stored value as is; ALL_AMT reads the same field, so after ALL_AMT =
			// 1000 this returns 1000.
			return this.slot1;
		}

		internal void SetSlot1(double value)
		{
			// Overwrites the slot without a range or sign check, so a negative number or NaN is
			// stored as given.
			this.slot1 = value;
		}

		internal string Slot2()
		{
			return this.slot2;
		}

		internal void SetSlot2(string value)
		{
			// Accepts null or any text, with no trimming or length check, so Slot2 and
			// APPR_SALE_DATE later return exactly what was passed.
			this.slot2 = value;
		}

		internal double Slot3()
		{
			return this.slot3;
		}

		internal void SetSlot3(double value)
		{
			this.slot3 = value;
		}

		internal string Slot4()
		{
			return this.slot4;
		}

		internal void SetSlot4(string value)
		{
			this.slot4 = value;
		}

		internal string Slot5()
		{
			return this.slot5;
		}

		internal void SetSlot5(string value)
		{
			// Shares slot5 with SetRawText, so whichever of the two runs last decides what
			// GetValue converts.
			this.slot5 = value;
		}

		internal string Slot6()
		{
			return this.slot6;
		}

		internal void SetSlot6(string value)
		{
			this.slot6 = value;
		}

		internal string Slot7()
		{
			return this.slot7;
		}

		internal void SetSlot7(string value)
		{
			this.slot7 = value;
		}

		internal string Slot8()
		{
			return this.slot8;
		}

		internal void SetSlot8(string value)
		{
			this.slot8 = value;
		}

		internal double Slot9()
		{
			return this.slot9;
		}

		internal void SetSlot9(double value)
		{
			// Same field as READ_AMT: setting READ_AMT = 5000 and then calling Slot9() gives 5000.
			this.slot9 = value;
		}

		internal string Slot10()
		{
			return this.slot10;
		}

		internal void SetSlot10(string value)
		{
			this.slot10 = value;
		}

		internal string Slot11()
		{
			return this.slot11;
		}

		internal void SetSlot11(string value)
		{
			this.slot11 = value;
		}

		internal string Slot12()
		{
			return this.slot12;
		}

		internal void SetSlot12(string value)
		{
			this.slot12 = value;
		}

		internal string Slot13()
		{
			return this.slot13;
		}

		internal void SetSlot13(string value)
		{
			this.slot13 = value;
		}

		internal string Slot14()
		{
			return this.slot14;
		}

		internal void SetSlot14(string value)
		{
			this.slot14 = value;
		}

		internal string Slot15()
		{
			return this.slot15;
		}

		internal void SetSlot15(string value)
		{
			this.slot15 = value;
		}

		internal string Slot16()
		{
			return this.slot16;
		}

		internal void SetSlot16(string value)
		{
			this.slot16 = value;
		}

		internal string Slot17()
		{
			return this.slot17;
		}

		internal void SetSlot17(string value)
		{
			this.slot17 = value;
		}

		internal string Slot18()
		{
			return this.slot18;
		}

		internal void SetSlot18(string value)
		{
			this.slot18 = value;
		}

		internal string Slot19()
		{
			return this.slot19;
		}

		internal void SetSlot19(string value)
		{
			this.slot19 = value;
		}

		internal string Slot20()
		{
			return this.slot20;
		}

		internal void SetSlot20(string value)
		{
			this.slot20 = value;
		}

		internal double Slot21()
		{
			return this.slot21;
		}

		internal void SetSlot21(double value)
		{
			this.slot21 = value;
		}

		internal string Slot22()
		{
			return this.slot22;
		}

		internal void SetSlot22(string value)
		{
			this.slot22 = value;
		}

		internal string Slot23()
		{
			return this.slot23;
		}

		internal void SetSlot23(string value)
		{
			this.slot23 = value;
		}

		internal double Slot24()
		{
			return this.slot24;
		}

		internal void SetSlot24(double value)
		{
			// Writes the field behind INST_MM_CNT; because the slot is a double, a fractional
			// count such as 2.5 is kept unchanged.
			this.slot24 = value;
		}

		internal string Slot25()
		{
			return this.slot25;
		}

		internal void SetSlot25(string value)
		{
			this.slot25 = value;
		}

		internal string Slot26()
		{
			return this.slot26;
		}

		internal void SetSlot26(string value)
		{
			this.slot26 = value;
		}

		internal string Slot27()
		{
			return this.slot27;
		}

		internal void SetSlot27(string value)
		{
			this.slot27 = value;
		}

		internal string Slot28()
		{
			return this.slot28;
		}

		internal void SetSlot28(string value)
		{
			this.slot28 = value;
		}

		internal string Slot29()
		{
			return this.slot29;
		}

		internal void SetSlot29(string value)
		{
			this.slot29 = value;
		}

		internal string Slot30()
		{
			return this.slot30;
		}

		internal void SetSlot30(string value)
		{
			this.slot30 = value;
		}

		internal double Slot31()
		{
			return this.slot31;
		}

		internal void SetSlot31(double value)
		{
			// Writes the field behind NO_VAT_AMT; this value is not linked to VAT_AMT, so setting
			// one never adjusts the other.
			this.slot31 = value;
		}

		internal string Slot32()
		{
			return this.slot32;
		}

		internal void SetSlot32(string value)
		{
			this.slot32 = value;
		}

		internal string Slot33()
		{
			return this.slot33;
		}

		internal void SetSlot33(string value)
		{
			this.slot33 = value;
		}

		internal string Slot34()
		{
			return this.slot34;
		}

		internal void SetSlot34(string value)
		{
			this.slot34 = value;
		}

		internal string Slot35()
		{
			return this.slot35;
		}

		internal void SetSlot35(string value)
		{
			this.slot35 = value;
		}

		internal string Slot36()
		{
			return this.slot36;
		}

		internal void SetSlot36(string value)
		{
			this.slot36 = value;
		}

		internal string Slot37()
		{
			return this.slot37;
		}

		internal void SetSlot37(string value)
		{
			this.slot37 = value;
		}

		internal string Slot38()
		{
			return this.slot38;
		}

		internal void SetSlot38(string value)
		{
			this.slot38 = value;
		}

		internal string Slot39()
		{
			return this.slot39;
		}

		internal void SetSlot39(string value)
		{
			this.slot39 = value;
		}

		internal string Slot40()
		{
			return this.slot40;
		}

		internal void SetSlot40(string value)
		{
			this.slot40 = value;
		}

		internal string Slot41()
		{
			return this.slot41;
		}

		internal void SetSlot41(string value)
		{
			this.slot41 = value;
		}

		internal string Slot42()
		{
			return this.slot42;
		}

		internal void SetSlot42(string value)
		{
			this.slot42 = value;
		}

		internal string Slot43()
		{
			return this.slot43;
		}

		internal void SetSlot43(string value)
		{
			this.slot43 = value;
		}

		internal string Slot44()
		{
			return this.slot44;
		}

		internal void SetSlot44(string value)
		{
			this.slot44 = value;
		}

		internal string Slot45()
		{
			return this.slot45;
		}

		internal void SetSlot45(string value)
		{
			this.slot45 = value;
		}

		internal double Slot46()
		{
			return this.slot46;
		}

		internal void SetSlot46(double value)
		{
			this.slot46 = value;
		}

		internal double Slot47()
		{
			return this.slot47;
		}

		internal void SetSlot47(double value)
		{
			// slot47 has no named property, so this setter is the only way to change it.
			this.slot47 = value;
		}

		internal string Slot48()
		{
			return this.slot48;
		}

		internal void SetSlot48(string value)
		{
			this.slot48 = value;
		}

		internal string Slot49()
		{
			return this.slot49;
		}

		internal void SetSlot49(string value)
		{
			this.slot49 = value;
		}

		internal string Slot50()
		{
			return this.slot50;
		}

		internal void SetSlot50(string value)
		{
			this.slot50 = value;
		}

		internal string Slot51()
		{
			return this.slot51;
		}

		internal void SetSlot51(string value)
		{
			this.slot51 = value;
		}

		internal string Slot52()
		{
			return this.slot52;
		}

		internal void SetSlot52(string value)
		{
			this.slot52 = value;
		}

		internal string Slot53()
		{
			return this.slot53;
		}

		internal void SetSlot53(string value)
		{
			this.slot53 = value;
		}

		internal string Slot54()
		{
			return this.slot54;
		}

		internal void SetSlot54(string value)
		{
			this.slot54 = value;
		}

		internal string Slot55()
		{
			return this.slot55;
		}

		internal void SetSlot55(string value)
		{
			this.slot55 = value;
		}

		internal string Slot56()
		{
			return this.slot56;
		}

		internal void SetSlot56(string value)
		{
			this.slot56 = value;
		}

		internal double Slot57()
		{
			return this.slot57;
		}

		internal void SetSlot57(double value)
		{
			// Same field as VAT_AMT, so SetSlot57(100) makes VAT_AMT read 100.
			this.slot57 = value;
		}
	

		// Column-name accessors over the fields above.

		/// <summary>
		/// Stores the raw text read back from the database; GetValue returns it as a number.
		/// </summary>
		internal void SetRawText(string value) { this.slot5 = value; }

		internal double GetValue() { return App.Domain.ObjectExtensions.ToDouble(this.slot5); }

		/// <summary>
		/// Each property below is a second name for one numbered slot, and the mapping does not
		/// follow slot order: CARD_CORNER_CD uses slot42, for example, and CARD_TERM_NO uses
		/// slot39. Look up the slot before changing a field's type or moving it.
		/// </summary>
		internal string CARD_CORNER_CD { get { return this.slot42; } set { this.slot42 = value; } }

		internal string CARD_TERM_NO { get { return this.slot39; } set { this.slot39 = value; } }

		internal string IN_DATE { get { return this.slot35; } set { this.slot35 = value; } }

		internal string VAN_CD { get { return this.slot53; } set { this.slot53 = value; } }

		internal string READ_CORNER_CD { get { return this.slot14; } set { this.slot14 = value; } }

		internal string READ_COUNT { get { return this.slot11; } set { this.slot11 = value; } }

		internal string CARD_FG { get { return this.slot4; } set { this.slot4 = value; } }

		internal string AMT_PROC_FG { get { return this.slot8; } set { this.slot8 = value; } }

		internal string CARD_NO { get { return this.slot15; } set { this.slot15 = value; } }

		/// <summary>
		/// The property type matches the double slot9, so reads and writes pass through with no
		/// conversion.
		/// </summary>
		internal double READ_AMT { get { return this.slot9; } set { this.slot9 = value; } }

		internal double SVC_TIP_AMT { get { return this.slot46; } set { this.slot46 = value; } }

		internal double VAT_AMT { get { return this.slot57; } set { this.slot57 = value; } }

		internal string NON_INST_FG { get { return this.slot25; } set { this.slot25 = value; } }

		/// <summary>
		/// INST_MM_CNT is numeric while NON_INST_FG above it is text; the two sit in separate slots
		/// and neither updates the other.
		/// </summary>
		internal double INST_MM_CNT { get { return this.slot24; } set { this.slot24 = value; } }

		internal string EXC_CARD_CD { get { return this.slot52; } set { this.slot52 = value; } }

		internal string SLIP_FG { get { return this.slot43; } set { this.slot43 = value; } }

		internal string MEDIA_CD { get { return this.slot12; } set { this.slot12 = value; } }

		/// <summary>
		/// The date and time stay as text in slot2 and slot10; no parsing or format check takes
		/// place here.
		/// </summary>
		internal string APPR_SALE_DATE { get { return this.slot2; } set { this.slot2 = value; } }

		internal string APPR_SALE_TIME { get { return this.slot10; } set { this.slot10 = value; } }

		internal string APPR_NO { get { return this.slot7; } set { this.slot7 = value; } }

		internal string CARD_KEY { get { return this.slot16; } set { this.slot16 = value; } }

		internal string ISSUER_CD { get { return this.slot26; } set { this.slot26 = value; } }

		internal string ISSUER_NM { get { return this.slot27; } set { this.slot27 = value; } }

		internal string PURCHASE_CD { get { return this.slot37; } set { this.slot37 = value; } }

		internal string PURCHASE_NM { get { return this.slot38; } set { this.slot38 = value; } }

		/// <summary>
		/// ALL_AMT and Slot1() expose one value, and nothing in the class sums other amounts into
		/// it.
		/// </summary>
		internal double ALL_AMT { get { return this.slot1; } set { this.slot1 = value; } }

		internal string APPR_MSG { get { return this.slot6; } set { this.slot6 = value; } }

		internal string TRMINAL_NO { get { return this.slot56; } set { this.slot56 = value; } }

		internal string MCHNT_NO { get { return this.slot55; } set { this.slot55 = value; } }

		internal string OP_DATE { get { return this.slot17; } set { this.slot17 = value; } }

		internal string OLD_OP_NO { get { return this.slot32; } set { this.slot32 = value; } }

		internal string RESULT_FG { get { return this.slot34; } set { this.slot34 = value; } }

		internal string REMOVED_NO { get { return this.slot33; } set { this.slot33 = value; } }

		/// <summary>
		/// NO_VAT_AMT and VAT_AMT are independent doubles, both 0 until set.
		/// </summary>
		internal double NO_VAT_AMT { get { return this.slot31; } set { this.slot31 = value; } }

		internal string INQUIRY_FG { get { return this.slot50; } set { this.slot50 = value; } }

		/// <summary>
		/// PAY_ID uses slot48; the neighbouring slot49, slot51 and slot54 have no property and are
		/// reachable only through their SlotN methods.
		/// </summary>
		internal string PAY_ID { get { return this.slot48; } set { this.slot48 = value; } }
	}
}
