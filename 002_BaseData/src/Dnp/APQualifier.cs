using System;
using System.ComponentModel;

namespace BaseData.Dnp
{
	/// <summary>
	/// Represents the application layer qualifier.
	/// </summary>
	[Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
	public class APQualifier : ICloneable
	{
		private byte apQualifier;

		#region Properties
		/// <summary>
		/// The reserved bit of the Qualifier should always be clear.
		/// </summary>
		[Description("Qualifier R (Reserved)"), Browsable(false)]
		public bool Reserved
		{
			get{return (((apQualifier & 0x80) == 0x80) ? true : false);}
			set 
			{
				apQualifier &= 0x7f;
				if (value)
					apQualifier |= 0x80;
			}
		}
		
		/// <summary>
		/// Prefix Extent
		/// </summary>
		[Description("Object Prefix Code")]
		public ObjectPrefixCode PrefixCode
		{
			get{return (ObjectPrefixCode)((apQualifier & 0x70) >> 4);}
			set 
			{
				apQualifier &= 0x8f;
				apQualifier |= (byte)(((byte)value & 0x07) << 4);
			}
		}

		/// <summary>
		/// The Extent of the range-specified field in one, two, four, or variable number of octets.
		/// </summary>
		[Description("Range Specifier Code")]
		public RangeSpecifierCode RangeCode
		{
			get{return (RangeSpecifierCode)(apQualifier & 0x0f);}
			set 
			{
				apQualifier &= 0xf0;
				apQualifier |= (byte)((byte)value & 0x0f);
			}
		}
		#endregion

		#region Static Properties
		/// <summary>
		/// Single byte start-stop indexing scheme
		/// </summary>
		static public APQualifier SS8
		{
			get{return new APQualifier(ObjectPrefixCode.Index0, RangeSpecifierCode.Range8);}
		}

		/// <summary>
		/// Double byte start-stop indexing scheme
		/// </summary>
		static public APQualifier SS16
		{
			get{return new APQualifier(ObjectPrefixCode.Index0, RangeSpecifierCode.Range16);}
		}

		/// <summary>
		/// Four byte start-stop indexing scheme
		/// </summary>
		static public APQualifier SS32
		{
			get{return new APQualifier(ObjectPrefixCode.Index0, RangeSpecifierCode.Range32);}
		}

		/// <summary>
		/// Entire database indexing scheme
		/// </summary>
		static public APQualifier All
		{
			get{return new APQualifier(ObjectPrefixCode.Index0, RangeSpecifierCode.All);}
		}

		/// <summary>
		/// Single byte quantity with no index object size (1 byte objects)
		/// </summary>
		static public APQualifier SF08
		{
			get{return new APQualifier(ObjectPrefixCode.Index0, RangeSpecifierCode.Single8);}
		}

		/// <summary>
		/// Single byte quantity with 1 byte index object (2 byte objects)
		/// </summary>
		static public APQualifier SF18
		{
			get{return new APQualifier(ObjectPrefixCode.Index1, RangeSpecifierCode.Single8);}
		}

		/// <summary>
		/// Single byte quantity with 2 byte index object (3 byte objects)
		/// </summary>
		static public APQualifier SF28
		{
			get{return new APQualifier(ObjectPrefixCode.Index2, RangeSpecifierCode.Single8);}
		}

		/// <summary>
		/// Single byte quantity with 4 byte index object (5 byte objects)
		/// </summary>
		static public APQualifier SF48
		{
			get{return new APQualifier(ObjectPrefixCode.Index4, RangeSpecifierCode.Single8);}
		}

		/// <summary>
		/// Double byte quantity with no index object size (2 byte objects)
		/// </summary>
		static public APQualifier SF016
		{
			get{return new APQualifier(ObjectPrefixCode.Index0, RangeSpecifierCode.Single16);}
		}

		/// <summary>
		/// Double byte quantity with 1 byte index object (3 byte objects)
		/// </summary>
		static public APQualifier SF116
		{
			get{return new APQualifier(ObjectPrefixCode.Index1, RangeSpecifierCode.Single16);}
		}

		/// <summary>
		/// Double byte quantity with 2 byte index object (4 byte objects)
		/// </summary>
		static public APQualifier SF216
		{
			get{return new APQualifier(ObjectPrefixCode.Index2, RangeSpecifierCode.Single16);}
		}

		/// <summary>
		/// Double byte quantity with 4 byte index object (6 byte objects)
		/// </summary>
		static public APQualifier SF416
		{
			get{return new APQualifier(ObjectPrefixCode.Index4, RangeSpecifierCode.Single16);}
		}

		/// <summary>
		/// Four byte quantity with no index object size (4 byte objects)
		/// </summary>
		static public APQualifier SF032
		{
			get{return new APQualifier(ObjectPrefixCode.Index0, RangeSpecifierCode.Single32);}
		}

		/// <summary>
		/// Four byte quantity with 1 byte index object (5 byte objects)
		/// </summary>
		static public APQualifier SF132
		{
			get{return new APQualifier(ObjectPrefixCode.Index1, RangeSpecifierCode.Single32);}
		}

		/// <summary>
		/// Four byte quantity with 2 byte index object (6 byte objects)
		/// </summary>
		static public APQualifier SF232
		{
			get{return new APQualifier(ObjectPrefixCode.Index2, RangeSpecifierCode.Single32);}
		}

		/// <summary>
		/// Four byte quantity with 4 byte index object (8 byte objects)
		/// </summary>
		static public APQualifier SF432
		{
			get{return new APQualifier(ObjectPrefixCode.Index4, RangeSpecifierCode.Single32);}
		}

		/// <summary>
		/// One byte size prefix and variable length objects
		/// </summary>
		static public APQualifier OV8V
		{
			get{return new APQualifier(ObjectPrefixCode.Object1, RangeSpecifierCode.Variable);}
		}

		/// <summary>
		/// Two byte size prefix and variable length objects
		/// </summary>
		static public APQualifier VAR2
		{
			get{return new APQualifier(ObjectPrefixCode.Object2, RangeSpecifierCode.Variable);}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public APQualifier()
		{
		}

		/// <summary>
		/// Constructor that specifies a Prefix Extent and Range Qualifier.
		/// </summary>
		/// <param name="index">Prefix Extent</param>
		/// <param name="code">Range Qualifier</param>
		public APQualifier(ObjectPrefixCode index, RangeSpecifierCode code)
		{
			PrefixCode = index;
			RangeCode = code;
		}

		public APQualifier(byte apQualifier)
		{
			this.apQualifier = apQualifier;
		}

		protected APQualifier(APQualifier obj)
		{
			apQualifier = obj.apQualifier;
		}
		#endregion

		#region Explicit byte conversion methods
		/// <summary>
		/// Operator that returns the equivalent byte type value for a APQualifier value.
		/// </summary> 
		/// <param name="value">A APQualifier value.</param>
		/// <returns>A byte containing the single byte value for the control byte.</returns>
		public static implicit operator byte(APQualifier value)
		{
			return value.apQualifier;
		}

		/// <summary>
		/// Utility function that returns the equivalent byte type value for a APQualifier value.
		/// </summary> 
		/// <param name="value">A APQualifier value.</param>
		/// <returns>A byte containing the single byte value for the control byte.</returns>
		public static long ToByte(APQualifier value)
		{
			return (byte)value;
		}
		#endregion

		#region ICloneable Interface Implementation
		/// <summary>
		/// Returns a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of the current instance.</returns>
		public object Clone()
		{
			return new APQualifier(this);
		}
		#endregion
	}
}
