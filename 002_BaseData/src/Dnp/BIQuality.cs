using System;
using System.ComponentModel;

using VisualHint.SmartPropertyGrid;

namespace BaseData.Dnp
{
	/// <summary>
	/// Represents the Binary Input with quality descriptor
	/// </summary>
	[Serializable, TypeConverter(typeof(QualityTypeConverter<BIQuality>)), Description("Binary Input with quality descriptor")]
	public class BIQuality: IQuality, ICloneable
	{
		private byte biQuality;

		/// <summary>
		/// The state of the object
		/// </summary>
		[Browsable(false), Description("State information")]
		public bool State
		{
			get{return (biQuality & 0x80) == 0 ? false : true;}
			set 
			{
				biQuality &= 0x7f;
				if (value)
					biQuality |= 0x80;
			}
		}
		
		/// <summary>
		/// Quality of the object
		/// </summary>
		[Description("Quality of Binary Input information")]
		[PropertyValueDisplayedAs(new string[] { "On-line", "Restart", "Communications lost", "Remote forced data", "Local forced data", "Chatter filter" })]
		public APObjDIQualities Quality
		{
			get{return (APObjDIQualities)(biQuality & 0x3f);}
			set 
			{
				biQuality &= 0xc0;
				biQuality |= (byte)((byte)value & 0x3f);
			}
		}
	
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public BIQuality()
		{
		}

		/// <summary>
		/// Constructor that specifies the state and the quality
		/// </summary>
		/// <param name="state">Specifie the state of a binary input</param>
		/// <param name="quality">Specifie the quality of a binary input</param>
		public BIQuality(bool state, APObjDIQualities quality)
		{
			State = state;
			Quality = quality;
		}

		/// <summary>
		/// Constructor that specifies the  quality
		/// </summary>
		/// <param name="quality">Specifie the quality of a binary input</param>
		public BIQuality(byte quality)
		{
			biQuality = quality;
		}

		/// <summary>
		/// Protected copy constructor for use with the Clone method
		/// </summary>
		/// <param name="obj">An existing BIQuality object that is to be copied.</param>
		protected BIQuality(BIQuality obj)
		{
			biQuality = obj.biQuality;
		}
		#endregion

		#region Explicit byte conversion methods
		/// <summary>
		/// Operator that returns the equivalent byte type value for a BIQuality value.
		/// </summary> 
		/// <param name="value">A BIQuality value.</param>
		/// <returns>A byte containing the single byte value for the quality byte.</returns>
		public static implicit operator byte(BIQuality value)
		{
			return value.biQuality;
		}

		/// <summary>
		/// Utility function that returns the equivalent byte type value for a BIQuality value.
		/// </summary> 
		/// <param name="value">A BIQuality value.</param>
		/// <returns>A byte containing the single byte value for the quality byte.</returns>
		public static long ToByte(BIQuality value)
		{
			return (byte)value;
		}
		#endregion

		#region ICloneable Interface Implementation
		/// <summary>
		/// Returns a shallow copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a shallow copy of the current instance.</returns>
		public object Clone()
		{
			return new BIQuality(this);
		}
		#endregion

		byte BaseData.Dnp.IQuality.Quality {get{return biQuality;}}
	}
}
