using System;
using System.ComponentModel;

namespace BaseData.Dnp
{
	/// <summary>
	/// Represents the Application Control 
	/// </summary>
	[Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
	public class APControl: ICloneable
	{
		private byte aPControl;

		/// <summary>
		/// Indicates whether the fragment is the first fragment of an application layer message.
		/// </summary>
		[Description("Application FIR")]
		public bool Fir
		{
			get{return (((aPControl & 0x80) == 0x80) ? true : false);}
			set
			{				
				aPControl &= 0x7f;
				if (value)
					aPControl |= 0x80;
			}
		}

		/// <summary>
		/// Indicates whether the fragment is the last fragment of an application layer message.
		/// </summary>
		[Description("Application FIN")]
		public bool Fin
		{
			get { return (((aPControl & 0x40) == 0x40) ? true : false); }
			set
			{
				aPControl &= 0xbf;
				if (value)
					aPControl |= 0x40;
			}
		}

		/// <summary>
		/// Application confirm flag.
		/// </summary>
		[Description("Application confirm")]
		public bool Con
		{
			get{return (((aPControl & 0x20) == 0x20) ? true : false);}
			set
			{
				aPControl &= 0xdf;
				if (value)
					aPControl |= 0x20;
			}
		}

		/// <summary>
		/// Indicated whether the message is an unsolicited response.
		/// </summary>
		[Description("Application unsolicited")]
		public bool Uns
		{
			get { return (((aPControl & 0x10) == 0x10) ? true : false); }
			set
			{
				aPControl &= 0xef;
				if (value)
					aPControl |= 0x10;
			}
		}

		/// <summary>
		/// The application sequence value from 0 to 15.
		/// </summary>
		[Description("Application sequence number")]
		public byte Sequence
		{
			get{return (byte)(aPControl & 0x0f);}
			set 
			{
				aPControl &= 0xf0;
				aPControl |= (byte)(value & 0x0f);
			}
		}
		
		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public APControl()
		{
		}

		public APControl(byte apControl)
		{
			aPControl = apControl;
		}

		protected APControl(APControl obj)
		{
			aPControl = obj.aPControl;
		}
		#endregion

		#region Explicit byte conversion methods
		/// <summary>
		/// Operator that returns the equivalent byte type value for a APControl value.
		/// </summary> 
		/// <param name="value">A APControl value.</param>
		/// <returns>A byte containing the single byte value for the control byte.</returns>
		public static implicit operator byte(APControl value)
		{
			return value.aPControl;
		}

		/// <summary>
		/// Utility function that returns the equivalent byte type value for a APControl value.
		/// </summary> 
		/// <param name="value">A APControl value.</param>
		/// <returns>A byte containing the single byte value for the control byte.</returns>
		public static long ToByte(APControl value)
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
			return new APControl(this);
		}
		#endregion
	}
}
