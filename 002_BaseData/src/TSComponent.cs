using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BaseData
{
	/// <summary>
	///  Definition of a message component.	It consists of an item in
	///  the differential message format.
	/// </summary>
	[Serializable()]
	[XmlType ( TypeName = "Component") ]
	public class TSComponent : ICloneable
	{
		#region Class Fields
		private string	name;
		private uint	wordsPer;
		private uint	mask;
		private DisplayFormat displayFormat;
		private ComponentFormat format;
		private ComponentInversions inversion;
		private ComponentAddress address;
		private LongCollection shiftValue;
		private uint	shiftIndex;
		#endregion

		#region Class Properties
		/// <summary>
		/// The name of the component.
		/// </summary>
		[XmlAttribute()]
		[DefaultValue("")]
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		/// <summary>
		///  The number of words per component.
		/// </summary>
		[XmlAttribute()]
		[DefaultValue(typeof(uint), "0" )]
		public uint WordsPer
		{
			get
			{
				return wordsPer;
			}
			set
			{
				wordsPer = value;
			}
		}

		/// <summary>
		///  The bit-wise and against which data will be masked before
		///  it is returned.
		/// </summary>
		[XmlAttribute()]
		[DefaultValue(typeof(uint), "0" )]
		public uint Mask
		{
			get
			{
				return mask;
			}
			set
			{
				mask = value;
			}
		}

		/// <summary>
		/// How the data will be translated before it is returned.
		/// </summary>
		[XmlAttribute()]
		[DefaultValue( BaseData.DisplayFormat.Positive )]
		public DisplayFormat DisplayFormat
		{
			get
			{
				return displayFormat;
			}
			set
			{
				displayFormat = value;
			}
		}

		/// <summary>
		///  The data controlled by the component.
		/// </summary>
		[XmlAttribute( AttributeName = "Format")]
		[DefaultValue( ComponentFormat.Normal )]
		public ComponentFormat Format
		{
			get
			{
				return format;
			}
			set
			{
				format = value;
			}
		}

		/// <summary>
		/// Flags which control how the data will be displayed.
		/// </summary>
		[XmlAttribute( AttributeName = "FormatFlag")]
		[DefaultValue( ComponentInversions.None)]
		public ComponentInversions Inversion
		{
			get
			{
				return inversion;
			}
			set
			{
				inversion = value;
			}
		}

		/// <summary>
		/// The address of the component in relation to the prior component.
		/// </summary>
		[XmlAttribute( AttributeName = "Attribute")]
		[DefaultValue( ComponentAddress.None )]
		public ComponentAddress Address
		{
			get
			{
				return address;
			}
			set
			{
				address = value;
			}
		}

		[XmlIgnore()]
		public LongCollection ShiftValue
		{
			get
			{
				return shiftValue;
			}
		}

		[XmlIgnore()]
		public uint ShiftIndex
		{
			get
			{
				return shiftIndex;
			}
			set
			{
				shiftIndex = value;
			}
		}


		[XmlAttribute()]
		[DefaultValue(typeof(uint), "0" )]
		public int Shift1
		{
			get
			{
				return shiftValue[0];
			}
			set
			{
				shiftValue[0] = value;
			}
		}

		[XmlAttribute()]
		[DefaultValue(typeof(uint), "0" )]
		public int Shift2
		{
			get
			{
				return shiftValue[1];
			}
			set
			{
				shiftValue[1] = value;
			}
		}
		#endregion

		#region Constructors
		public TSComponent()
		{
			Name = String.Empty;
			WordsPer = 0;
			Mask = 0;
			DisplayFormat = DisplayFormat.Positive;
			Format = ComponentFormat.Normal;
			Inversion = ComponentInversions.None;
			Address = ComponentAddress.None;

			shiftValue = new LongCollection();
			for (uint i = 0; i < 2; ++i )
			{
				ShiftValue.Add( 0 );
			}
		}
		
		protected TSComponent(TSComponent obj)
		{
			Name = obj.Name;
			WordsPer = obj.WordsPer;
			Mask = obj.Mask;
			DisplayFormat = obj.DisplayFormat;
			Format = obj.Format;
			Inversion = obj.Inversion;
			Address = obj.Address;
			ShiftIndex = obj.ShiftIndex;

			shiftValue = new LongCollection();
			foreach	( int	val	in	obj.ShiftValue )
			{
				ShiftValue.Add( val );
			}
		}
		#endregion

		public string[] GetNames()
		{
			return Name.Split( '/' );
		}

		public string GetDualName( int index )
		{
			string[]	names;

			names = GetNames();

			if (index < names.Length)
			{
				return names[index];
			}
			else
			{
				return String.Empty;
			}
		}

		public int GetDualIndex( string dualName )
		{
			if (dualName == null)
			{
				throw new ArgumentNullException( "dualName" );
			}

			string[]	names;

			names = GetNames();

			for (int i=0; i<names.Length; i++)
			{
				if ( names[i] == dualName )
				{
					return i;
				}
			}

			return Int32.MinValue;
		}

		public object Clone()
		{
			return new TSComponent( this );
		}


	}

}
