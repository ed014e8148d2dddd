using System;
using System.ComponentModel;

namespace BaseData.Dnp
{
	/// <summary>
	/// Represents the Transport Control information.
	/// </summary>
	[Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
	public class TPControl: ICloneable
	{
		private byte tPControl;

		/// <summary>
		/// Indicates whether this is the final fragment.
		/// </summary>
		[Description("Transport FIN")]
		public bool Fin
		{
			get{return (((tPControl & 0x80) == 0x80) ? true : false);}
			set
			{
				tPControl &= 0x7f;
				if (value)
					tPControl |= 0x80;
			}
		}

		/// <summary>
		/// Indicates whether this is the first fragment.
		/// </summary>
		[Description("Transport FIR")]
		public bool Fir
		{
			get{return (((tPControl & 0x40) == 0x40) ? true : false);}
			set
			{
				tPControl &= 0xbf;
				if (value)
					tPControl |= 0x40;
			}
		}

		/// <summary>
		/// The sequence number of the fragment.
		/// </summary>
		[Description("Transport sequence number")]
		public byte Sequence
		{
			get{return (byte)(tPControl & 0x3f);}
			set 
			{
				tPControl &= 0xc0;
				tPControl |= (byte)(value & 0x3f);
			}
		}

		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public TPControl()
		{
		}

		/// <summary>
		/// Constructor that specifies a control value.
		/// </summary>
		/// <param name="control"></param>
		public TPControl(byte control)
		{
			tPControl = control;
		}

		protected TPControl(TPControl obj)
		{
			tPControl = obj.tPControl;
		}
		#endregion

		#region Explicit byte conversion methods
		/// <summary>
		/// Operator that returns the equivalent byte type value for a TPControl value.
		/// </summary> 
		/// <param name="value">A TPControl value.</param>
		/// <returns>A byte containing the single byte value for the control byte.</returns>
		public static implicit operator byte(TPControl value)
		{
			return value.tPControl;
		}

		/// <summary>
		/// Utility function that returns the equivalent byte type value for a TPControl value.
		/// </summary> 
		/// <param name="value">A TPControl value.</param>
		/// <returns>A byte containing the single byte value for the control byte.</returns>
		public static long ToByte(TPControl value)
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
			return new TPControl(this);
		}
		#endregion
	}
}
