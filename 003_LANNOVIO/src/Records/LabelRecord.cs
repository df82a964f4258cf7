namespace Records
{
	/// <summary>
	/// Plain holder of five numbers and thirty text values. The properties are not in field order,
	/// with the numbers spread among the texts; nothing in this class depends on property order, so
	/// anything that reads members by position must be checked before they are reordered.
	/// </summary>
	internal class LabelRecord : App.Domain.RecordBase
	{
		/// <summary>
		/// Alpha through epsilon have no initializer, so each reads 0.0 until assigned. A stored
		/// zero and a value never set look the same, so code that needs to tell them apart must
		/// track that itself.
		/// </summary>
		private double alpha;

		private double beta;

		private double gamma;

		private double delta;

		private double epsilon;

		/// <summary>
		/// Each of the thirty texts is set from ems when the record is built, one call per field.
		/// Records built at different times can start from different values if ems changes what it
		/// returns.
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

		/// <summary>
		/// Every accessor here is a direct read or write with no check, conversion or change
		/// notice, so assigning a property has no side effect beyond that field.
		/// </summary>
		internal double Alpha
		{
			get
			{
				return this.alpha;
			}
			set
			{
				this.alpha = value;
			}
		}

		/// <summary>
		/// The text setters keep null and empty strings as given, so a value that began as the
		/// shared default can later be null; readers should not rely on a non-null value.
		/// </summary>
		internal string Text01
		{
			get
			{
				return this.text01;
			}
			set
			{
				this.text01 = value;
			}
		}

		internal string Text02
		{
			get
			{
				return this.text02;
			}
			set
			{
				this.text02 = value;
			}
		}

		internal string Text03
		{
			get
			{
				return this.text03;
			}
			set
			{
				this.text03 = value;
			}
		}

		internal string Text04
		{
			get
			{
				return this.text04;
			}
			set
			{
				this.text04 = value;
			}
		}

		internal string Text05
		{
			get
			{
				return this.text05;
			}
			set
			{
				this.text05 = value;
			}
		}

		internal string Text06
		{
			get
			{
				return this.text06;
			}
			set
			{
				this.text06 = value;
			}
		}

		internal string Text07
		{
			get
			{
				return this.text07;
			}
			set
			{
				this.text07 = value;
			}
		}

		internal string Text08
		{
			get
			{
				return this.text08;
			}
			set
			{
				this.text08 = value;
			}
		}

		internal string Text09
		{
			get
			{
				return this.text09;
			}
			set
			{
				this.text09 = value;
			}
		}

		internal string Text10
		{
			get
			{
				return this.text10;
			}
			set
			{
				this.text10 = value;
			}
		}

		internal string Text11
		{
			get
			{
				return this.text11;
			}
			set
			{
				this.text11 = value;
			}
		}

		internal string Text12
		{
			get
			{
				return this.text12;
			}
			set
			{
				this.text12 = value;
			}
		}

		internal string Text13
		{
			get
			{
				return this.text13;
			}
			set
			{
				this.text13 = value;
			}
		}

		internal string Text14
		{
			get
			{
				return this.text14;
			}
			set
			{
				this.text14 = value;
			}
		}

		internal double Beta
		{
			get
			{
				return this.beta;
			}
			set
			{
				this.beta = value;
			}
		}

		internal string Text15
		{
			get
			{
				return this.text15;
			}
			set
			{
				this.text15 = value;
			}
		}

		internal string Text16
		{
			get
			{
				return this.text16;
			}
			set
			{
				this.text16 = value;
			}
		}

		internal string Text17
		{
			get
			{
				return this.text17;
			}
			set
			{
				this.text17 = value;
			}
		}

		internal double Gamma
		{
			get
			{
				return this.gamma;
			}
			set
			{
				this.gamma = value;
			}
		}

		internal string Text18
		{
			get
			{
				return this.text18;
			}
			set
			{
				this.text18 = value;
			}
		}

		internal string Text19
		{
			get
			{
				return this.text19;
			}
			set
			{
				this.text19 = value;
			}
		}

		internal string Text20
		{
			get
			{
				return this.text20;
			}
			set
			{
				this.text20 = value;
			}
		}

		internal string Text21
		{
			get
			{
				return this.text21;
			}
			set
			{
				this.text21 = value;
			}
		}

		internal string Text22
		{
			get
			{
				return this.text22;
			}
			set
			{
				this.text22 = value;
			}
		}

		internal string Text23
		{
			get
			{
				return this.text23;
			}
			set
			{
				this.text23 = value;
			}
		}

		internal string Text24
		{
			get
			{
				return this.text24;
			}
			set
			{
				this.text24 = value;
			}
		}

		internal string Text25
		{
			get
			{
				return this.text25;
			}
			set
			{
				this.text25 = value;
			}
		}

		internal string Text26
		{
			get
			{
				return this.text26;
			}
			set
			{
				this.text26 = value;
			}
		}

		internal double Delta
		{
			get
			{
				return this.delta;
			}
			set
			{
				this.delta = value;
			}
		}

		internal string Text27
		{
			get
			{
				return this.text27;
			}
			set
			{
				this.text27 = value;
			}
		}

		internal string Text28
		{
			get
			{
				return this.text28;
			}
			set
			{
				this.text28 = value;
			}
		}

		internal string Text29
		{
			get
			{
				return this.text29;
			}
			set
			{
				this.text29 = value;
			}
		}

		internal string Text30
		{
			get
			{
				return this.text30;
			}
			set
			{
				this.text30 = value;
			}
		}

		/// <summary>
		/// Epsilon is declared last and read only through this property, so moving it changes
		/// nothing inside this class.
		/// </summary>
		internal double Epsilon
		{
			get
			{
				return this.epsilon;
			}
			set
			{
				this.epsilon = value;
			}
		}
	}
}
