/*
 * Holds one flat record made of forty-nine string slots and eight double amounts, built on
 * RecordBase. Each slot is a private field behind a numbered read-write property. Some text slots
 * can also be reached through named alias properties, Get methods and Set methods, and every one
 * of these paths reads or writes that same field, so a change made through one shows up in the
 * others. String slots start from a.ColumnNames.ems() and amounts start at 0.0. Nothing checks or
 * converts values, so null, empty strings or any double go through exactly as given.
 */
using App.Domain;

namespace App.Records
{
	/// <summary>
	/// All fields are instance fields, none static, so each record keeps its own values and records
	/// never share state.
	/// </summary>
	internal class RecordSet : RecordBase
	{
		/// <summary>
		/// Numbered properties only pass values through: the getter returns the backing field and
		/// the setter stores the value unchanged, null included, with no validation.
		/// </summary>
		internal string TextValue01
		{
			get
			{
				return this.textValue01;
			}
			set
			{
				this.textValue01 = value;
			}
		}
		internal string TextValue02
		{
			get
			{
				return this.textValue02;
			}
			set
			{
				this.textValue02 = value;
			}
		}
		/// <summary>
		/// Shares textValue03 with CornerCode and SetTextValue03, so a write through any of the
		/// three is read back by all.
		/// </summary>
		internal string TextValue03
		{
			get
			{
				return this.textValue03;
			}
			set
			{
				this.textValue03 = value;
			}
		}
		internal string TextValue04
		{
			get
			{
				return this.textValue04;
			}
			set
			{
				this.textValue04 = value;
			}
		}
		internal string TextValue05
		{
			get
			{
				return this.textValue05;
			}
			set
			{
				this.textValue05 = value;
			}
		}
		/// <summary>
		/// Shares textValue06 with OptionFlag and SetTextValue06.
		/// </summary>
		internal string TextValue06
		{
			get
			{
				return this.textValue06;
			}
			set
			{
				this.textValue06 = value;
			}
		}
		internal string TextValue07
		{
			get
			{
				return this.textValue07;
			}
			set
			{
				this.textValue07 = value;
			}
		}
		internal string TextValue08
		{
			get
			{
				return this.textValue08;
			}
			set
			{
				this.textValue08 = value;
			}
		}
		/// <summary>
		/// Amounts are doubles with no rounding or range check, so NaN or negative values are
		/// stored as given; SetAmount01 writes this same field.
		/// </summary>
		internal double Amount01
		{
			get
			{
				return this.amount01;
			}
			set
			{
				this.amount01 = value;
			}
		}
		internal string TextValue09
		{
			get
			{
				return this.textValue09;
			}
			set
			{
				this.textValue09 = value;
			}
		}
		internal double Amount02
		{
			get
			{
				return this.amount02;
			}
			set
			{
				this.amount02 = value;
			}
		}
		internal string TextValue10
		{
			get
			{
				return this.textValue10;
			}
			set
			{
				this.textValue10 = value;
			}
		}
		internal string TextValue11
		{
			get
			{
				return this.textValue11;
			}
			set
			{
				this.textValue11 = value;
			}
		}
		internal string TextValue12
		{
			get
			{
				return this.textValue12;
			}
			set
			{
				this.textValue12 = value;
			}
		}
		internal string TextValue13
		{
			get
			{
				return this.textValue13;
			}
			set
			{
				this.textValue13 = value;
			}
		}
		internal string TextValue14
		{
			get
			{
				return this.textValue14;
			}
			set
			{
				this.textValue14 = value;
			}
		}
		internal string TextValue15
		{
			get
			{
				return this.textValue15;
			}
			set
			{
				this.textValue15 = value;
			}
		}
		internal string TextValue16
		{
			get
			{
				return this.textValue16;
			}
			set
			{
				this.textValue16 = value;
			}
		}
		internal double Amount03
		{
			get
			{
				return this.amount03;
			}
			set
			{
				this.amount03 = value;
			}
		}
		internal string TextValue17
		{
			get
			{
				return this.textValue17;
			}
			set
			{
				this.textValue17 = value;
			}
		}
		internal string TextValue18
		{
			get
			{
				return this.textValue18;
			}
			set
			{
				this.textValue18 = value;
			}
		}
		internal double Amount04
		{
			get
			{
				return this.amount04;
			}
			set
			{
				this.amount04 = value;
			}
		}
		internal string TextValue19
		{
			get
			{
				return this.textValue19;
			}
			set
			{
				this.textValue19 = value;
			}
		}
		internal string TextValue20
		{
			get
			{
				return this.textValue20;
			}
			set
			{
				this.textValue20 = value;
			}
		}
		internal string TextValue21
		{
			get
			{
				return this.textValue21;
			}
			set
			{
				this.textValue21 = value;
			}
		}
		internal string TextValue22
		{
			// Shares textValue22 with PriceMode, GetPriceType and SetTextValue22.
			get
			{
				return this.textValue22;
			}
			set
			{
				this.textValue22 = value;
			}
		}
		/// <summary>
		/// Shares textValue23 with ProductCode, GetSideCategoryCode and SetTextValue23.
		/// </summary>
		internal string TextValue23
		{
			get
			{
				return this.textValue23;
			}
			set
			{
				this.textValue23 = value;
			}
		}
		internal string TextValue24
		{
			get
			{
				return this.textValue24;
			}
			set
			{
				this.textValue24 = value;
			}
		}
		/// <summary>
		/// Shares textValue25 with MasterCode, GetProductCode and SetTextValue25.
		/// </summary>
		internal string TextValue25
		{
			get
			{
				return this.textValue25;
			}
			set
			{
				this.textValue25 = value;
			}
		}
		internal string TextValue26
		{
			get
			{
				return this.textValue26;
			}
			set
			{
				this.textValue26 = value;
			}
		}
		internal string TextValue27
		{
			get
			{
				return this.textValue27;
			}
			set
			{
				this.textValue27 = value;
			}
		}
		/// <summary>
		/// Shares textValue29 with CouponCode and SetTextValue29.
		/// </summary>
		internal string TextValue28
		{
			get
			{
				return this.textValue28;
			}
			set
			{
				this.textValue28 = value;
			}
		}
		internal string TextValue29
		{
			get
			{
				return this.textValue29;
			}
			set
			{
				this.textValue29 = value;
			}
		}
		/// <summary>
		/// Shares textValue30 with DisplayName and SetTextValue30.
		/// </summary>
		internal string TextValue30
		{
			get
			{
				return this.textValue30;
			}
			set
			{
				this.textValue30 = value;
			}
		}
		internal string TextValue31
		{
			get
			{
				return this.textValue31;
			}
			set
			{
				this.textValue31 = value;
			}
		}
		/// <summary>
		/// Shares textValue32 with ServiceGroup, GetTaxRate and SetTextValue32.
		/// </summary>
		internal string TextValue32
		{
			get
			{
				return this.textValue32;
			}
			set
			{
				this.textValue32 = value;
			}
		}
		internal string TextValue33
		{
			get
			{
				return this.textValue33;
			}
			set
			{
				this.textValue33 = value;
			}
		}
		/// <summary>
		/// Shares textValue34 with TaxFlag, GetTaxCode and SetTextValue34.
		/// </summary>
		internal string TextValue34
		{
			get
			{
				return this.textValue34;
			}
			set
			{
				this.textValue34 = value;
			}
		}
		internal string TextValue35
		{
			get
			{
				return this.textValue35;
			}
			set
			{
				this.textValue35 = value;
			}
		}
		internal string TextValue36
		{
			get
			{
				return this.textValue36;
			}
			set
			{
				this.textValue36 = value;
			}
		}
		internal string TextValue37
		{
			get
			{
				return this.textValue37;
			}
			set
			{
				this.textValue37 = value;
			}
		}
		internal double Amount05
		{
			get
			{
				return this.amount05;
			}
			set
			{
				this.amount05 = value;
			}
		}
		internal string TextValue38
		{
			get
			{
				return this.textValue38;
			}
			set
			{
				this.textValue38 = value;
			}
		}
		internal double Amount06
		{
			get
			{
				return this.amount06;
			}
			set
			{
				this.amount06 = value;
			}
		}
		internal string TextValue39
		{
			get
			{
				return this.textValue39;
			}
			set
			{
				this.textValue39 = value;
			}
		}
		internal double Amount07
		{
			get
			{
				return this.amount07;
			}
			set
			{
				this.amount07 = value;
			}
		}
		internal string TextValue40
		{
			get
			{
				return this.textValue40;
			}
			set
			{
				this.textValue40 = value;
			}
		}
		internal string TextValue41
		{
			get
			{
				return this.textValue41;
			}
			set
			{
				this.textValue41 = value;
			}
		}
		internal string TextValue42
		{
			get
			{
				return this.textValue42;
			}
			set
			{
				this.textValue42 = value;
			}
		}
		internal string TextValue43
		{
			get
			{
				return this.textValue43;
			}
			set
			{
				this.textValue43 = value;
			}
		}
		/// <summary>
		/// Shares textValue44 with SoldOutFlag, GetSoldOutFlag and SetTextValue44.
		/// </summary>
		internal string TextValue44
		{
			get
			{
				return this.textValue44;
			}
			set
			{
				this.textValue44 = value;
			}
		}
		/// <summary>
		/// Shares textValue45 with OptionGroupFlag, GetCategoryCode and SetTextValue45.
		/// </summary>
		internal string TextValue45
		{
			get
			{
				return this.textValue45;
			}
			set
			{
				this.textValue45 = value;
			}
		}
		/// <summary>
		/// SetAmount08 writes this same field.
		/// </summary>
		internal double Amount08
		{
			get
			{
				return this.amount08;
			}
			set
			{
				this.amount08 = value;
			}
		}
		internal string TextValue46
		{
			get
			{
				return this.textValue46;
			}
			set
			{
				this.textValue46 = value;
			}
		}
		internal string TextValue47
		{
			get
			{
				return this.textValue47;
			}
			set
			{
				this.textValue47 = value;
			}
		}
		internal string TextValue48
		{
			get
			{
				return this.textValue48;
			}
			set
			{
				this.textValue48 = value;
			}
		}
		internal string TextValue49
		{
			get
			{
				return this.textValue49;
			}
			set
			{
				this.textValue49 = value;
			}
		}
		/// <summary>
		/// Each text field gets its own call to a.ColumnNames.ems(), so building one record makes
		/// forty-nine such calls. C# runs these initializers before the RecordBase constructor.
		/// </summary>
		private string textValue01 = a.ColumnNames.ems();

		private string textValue02 = a.ColumnNames.ems();

		private string textValue03 = a.ColumnNames.ems();

		private string textValue04 = a.ColumnNames.ems();

		private string textValue05 = a.ColumnNames.ems();

		private string textValue06 = a.ColumnNames.ems();

		private string textValue07 = a.ColumnNames.ems();

		private string textValue08 = a.ColumnNames.ems();

		/// <summary>
		/// Has no initializer, so it starts at the default 0.0 and reads that until something sets
		/// it; all eight amount fields follow this rule.
		/// </summary>
		private double amount01;
		private string textValue09 = a.ColumnNames.ems();

		private double amount02;
		private string textValue10 = a.ColumnNames.ems();

		private string textValue11 = a.ColumnNames.ems();

		private string textValue12 = a.ColumnNames.ems();

		private string textValue13 = a.ColumnNames.ems();

		private string textValue14 = a.ColumnNames.ems();

		private string textValue15 = a.ColumnNames.ems();

		private string textValue16 = a.ColumnNames.ems();

		private double amount03;
		private string textValue17 = a.ColumnNames.ems();

		private string textValue18 = a.ColumnNames.ems();

		private double amount04;
		private string textValue19 = a.ColumnNames.ems();

		private string textValue20 = a.ColumnNames.ems();

		private string textValue21 = a.ColumnNames.ems();

		private string textValue22 = a.ColumnNames.ems();

		private string textValue23 = a.ColumnNames.ems();

		private string textValue24 = a.ColumnNames.ems();

		private string textValue25 = a.ColumnNames.ems();

		private string textValue26 = a.ColumnNames.ems();

		private string textValue27 = a.ColumnNames.ems();

		private string textValue28 = a.ColumnNames.ems();

		private string textValue29 = a.ColumnNames.ems();

		private string textValue30 = a.ColumnNames.ems();

		private string textValue31 = a.ColumnNames.ems();

		private string textValue32 = a.ColumnNames.ems();

		private string textValue33 = a.ColumnNames.ems();

		private string textValue34 = a.ColumnNames.ems();

		private string textValue35 = a.ColumnNames.ems();

		private string textValue36 = a.ColumnNames.ems();

		private string textValue37 = a.ColumnNames.ems();

		private double amount05;
		private string textValue38 = a.ColumnNames.ems();

		private double amount06;
		private string textValue39 = a.ColumnNames.ems();

		private double amount07;
		private string textValue40 = a.ColumnNames.ems();

		private string textValue41 = a.ColumnNames.ems();

		private string textValue42 = a.ColumnNames.ems();

		private string textValue43 = a.ColumnNames.ems();

		private string textValue44 = a.ColumnNames.ems();

		private string textValue45 = a.ColumnNames.ems();

		private double amount08;
		private string textValue46 = a.ColumnNames.ems();

		private string textValue47 = a.ColumnNames.ems();

		private string textValue48 = a.ColumnNames.ems();

		private string textValue49 = a.ColumnNames.ems();

		// Setter methods over the fields above, for callers that set a field by a method call.

		internal void SetTextValue01(string value) { this.textValue01 = value; }

		/// <summary>
		/// Set methods exist for only nineteen text slots and three amounts. A slot without one,
		/// such as textValue02, can be written only through its numbered property or an alias. Each
		/// method stores the value unchanged, just as the matching property setter does.
		/// </summary>
		internal void SetTextValue03(string value) { this.textValue03 = value; }

		internal void SetTextValue05(string value) { this.textValue05 = value; }

		internal void SetTextValue06(string value) { this.textValue06 = value; }

		internal void SetTextValue07(string value) { this.textValue07 = value; }

		internal void SetTextValue08(string value) { this.textValue08 = value; }

		internal void SetTextValue09(string value) { this.textValue09 = value; }

		internal void SetTextValue21(string value) { this.textValue21 = value; }

		internal void SetTextValue22(string value) { this.textValue22 = value; }

		internal void SetTextValue23(string value) { this.textValue23 = value; }

		internal void SetTextValue24(string value) { this.textValue24 = value; }

		internal void SetTextValue25(string value) { this.textValue25 = value; }

		internal void SetTextValue29(string value) { this.textValue29 = value; }

		internal void SetTextValue30(string value) { this.textValue30 = value; }

		internal void SetTextValue32(string value) { this.textValue32 = value; }

		internal void SetTextValue34(string value) { this.textValue34 = value; }

		internal void SetTextValue37(string value) { this.textValue37 = value; }

		internal void SetTextValue44(string value) { this.textValue44 = value; }

		internal void SetTextValue45(string value) { this.textValue45 = value; }

		/// <summary>
		/// No Set method exists for amounts 03 through 07; those are written only through their
		/// properties.
		/// </summary>
		internal void SetAmount01(double value) { this.amount01 = value; }

		internal void SetAmount02(double value) { this.amount02 = value; }

		internal void SetAmount08(double value) { this.amount08 = value; }

		/// <summary>
		/// Named aliases add no storage, since each one reads and writes a numbered field. For
		/// example, setting ProductCode to "A1" makes TextValue23 and GetSideCategoryCode both
		/// return "A1".
		/// </summary>
		internal string ProductCode { get { return this.textValue23; } set { this.textValue23 = value; } }

		internal string CornerCode { get { return this.textValue03; } set { this.textValue03 = value; } }

		/// <summary>
		/// MasterCode and GetProductCode both read textValue25, while the ProductCode property
		/// reads textValue23, so the two product-code paths refer to different slots.
		/// </summary>
		internal string MasterCode { get { return this.textValue25; } set { this.textValue25 = value; } }

		internal string SoldOutFlag { get { return this.textValue44; } set { this.textValue44 = value; } }

		/// <summary>
		/// Reads and writes the same slot that GetCategoryCode returns.
		/// </summary>
		internal string OptionGroupFlag { get { return this.textValue45; } set { this.textValue45 = value; } }

		internal string PriceMode { get { return this.textValue22; } set { this.textValue22 = value; } }

		/// <summary>
		/// Reads and writes the same slot that GetTaxRate returns.
		/// </summary>
		internal string ServiceGroup { get { return this.textValue32; } set { this.textValue32 = value; } }

		internal string TaxFlag { get { return this.textValue34; } set { this.textValue34 = value; } }

		internal string CouponCode { get { return this.textValue29; } set { this.textValue29 = value; } }

		internal string DisplayName { get { return this.textValue30; } set { this.textValue30 = value; } }

		internal string OptionFlag { get { return this.textValue06; } set { this.textValue06 = value; } }

		/// <summary>
		/// Returns textValue25, the MasterCode slot. For example, after MasterCode = "M7" and
		/// ProductCode = "P2", this returns "M7", not "P2".
		/// </summary>
		internal string GetProductCode() { return this.textValue25; }

		internal string GetSoldOutFlag() { return this.textValue44; }

		/// <summary>
		/// Returns textValue45, the same slot as OptionGroupFlag, with no conversion.
		/// </summary>
		internal string GetCategoryCode() { return this.textValue45; }

		/// <summary>
		/// Returns textValue23, the same slot as the ProductCode property.
		/// </summary>
		internal string GetSideCategoryCode() { return this.textValue23; }

		internal string GetPriceType() { return this.textValue22; }

		/// <summary>
		/// Returns the raw string from textValue32, the ServiceGroup slot; it does no numeric
		/// parsing, so null or non-numeric text comes back as it was stored.
		/// </summary>
		internal string GetTaxRate() { return this.textValue32; }

		/// <summary>
		/// Returns textValue34, the same slot as TaxFlag.
		/// </summary>
		internal string GetTaxCode() { return this.textValue34; }
	}
}
