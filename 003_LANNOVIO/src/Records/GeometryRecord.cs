namespace Records
{
	/// <summary>
	/// Plain holder of seven numbers and fifteen labels. No setter checks or converts its value, so
	/// any range rule for scale, opacity or the others must be enforced by the caller.
	/// </summary>
	internal class GeometryRecord : App.Domain.RecordBase
	{
		/// <summary>
		/// The seven number fields have no initializer, so each reads 0.0 until set; a record never
		/// assigned a scale reports zero, not one.
		/// </summary>
		private double originX;

		private double originY;

		private double scale;

		private double rotation;

		private double opacity;

		private double weight;

		private double margin;

		/// <summary>
		/// Every label starts from the value ems returns, called once per field when the record is
		/// built. A later change to that value does not reach records that already exist.
		/// </summary>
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

		private string label15 = a.ColumnNames.ems();

		internal double OriginX
		{
			get
			{
				return this.originX;
			}
			set
			{
				this.originX = value;
			}
		}

		internal double OriginY
		{
			get
			{
				return this.originY;
			}
			set
			{
				this.originY = value;
			}
		}

		/// <summary>
		/// The label setters store whatever is passed, including null, so a label can end up null
		/// even though it never starts that way.
		/// </summary>
		internal string Label01
		{
			get
			{
				return this.label01;
			}
			set
			{
				this.label01 = value;
			}
		}

		/// <summary>
		/// Scale, rotation and opacity keep whatever double they are given, including negatives,
		/// NaN and infinities.
		/// </summary>
		internal double Scale
		{
			get
			{
				return this.scale;
			}
			set
			{
				this.scale = value;
			}
		}

		internal string Label02
		{
			get
			{
				return this.label02;
			}
			set
			{
				this.label02 = value;
			}
		}

		internal string Label03
		{
			get
			{
				return this.label03;
			}
			set
			{
				this.label03 = value;
			}
		}

		internal double Rotation
		{
			get
			{
				return this.rotation;
			}
			set
			{
				this.rotation = value;
			}
		}

		internal string Label04
		{
			get
			{
				return this.label04;
			}
			set
			{
				this.label04 = value;
			}
		}

		internal string Label05
		{
			get
			{
				return this.label05;
			}
			set
			{
				this.label05 = value;
			}
		}

		internal string Label06
		{
			get
			{
				return this.label06;
			}
			set
			{
				this.label06 = value;
			}
		}

		internal string Label07
		{
			get
			{
				return this.label07;
			}
			set
			{
				this.label07 = value;
			}
		}

		internal double Opacity
		{
			get
			{
				return this.opacity;
			}
			set
			{
				this.opacity = value;
			}
		}

		internal string Label08
		{
			get
			{
				return this.label08;
			}
			set
			{
				this.label08 = value;
			}
		}

		internal string Label09
		{
			get
			{
				return this.label09;
			}
			set
			{
				this.label09 = value;
			}
		}

		internal string Label10
		{
			get
			{
				return this.label10;
			}
			set
			{
				this.label10 = value;
			}
		}

		internal string Label11
		{
			get
			{
				return this.label11;
			}
			set
			{
				this.label11 = value;
			}
		}

		internal string Label12
		{
			get
			{
				return this.label12;
			}
			set
			{
				this.label12 = value;
			}
		}

		internal string Label13
		{
			get
			{
				return this.label13;
			}
			set
			{
				this.label13 = value;
			}
		}

		internal string Label14
		{
			get
			{
				return this.label14;
			}
			set
			{
				this.label14 = value;
			}
		}

		internal double Weight
		{
			get
			{
				return this.weight;
			}
			set
			{
				this.weight = value;
			}
		}

		internal string Label15
		{
			get
			{
				return this.label15;
			}
			set
			{
				this.label15 = value;
			}
		}

		internal double Margin
		{
			get
			{
				return this.margin;
			}
			set
			{
				this.margin = value;
			}
		}
	}
}
