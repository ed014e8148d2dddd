using System;
using System.ComponentModel;

using VisualHint.SmartPropertyGrid;

namespace BaseData.Dnp
{
	/// <summary>
	/// Represents the Analog Output Status with quality descriptor
	/// </summary>
	[Serializable, TypeConverter(typeof(QualityTypeConverter<AosQuality>)), Description("Analog Output Status with quality descriptor")]
	public class AosQuality: IQuality, ICloneable
	{
		private byte aosQuality;
		
		/// <summary>
		/// Indicate the quality of this object
		/// </summary>
		[Description("Quality of Analog Input information")]
		[PropertyValueDisplayedAs(new string[] { "On-line", "Restart", "Communications lost", "Remote forced data" })]
		public APObjAosQualities Quality
		{
			get{return (APObjAosQualities)(aosQuality & 0x0f);}
			set 
			{
				aosQuality &= 0xf0;
				aosQuality |= (byte)((byte)value & 0x0f);
			}
		}
	
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public AosQuality()
		{
		}

		/// <summary>
		/// Constructor that specifies the quality.
		/// </summary>
		/// <param name="quality">Specifie the quality of a analog output status.</param>
		public AosQuality(APObjAosQualities quality)
		{
			Quality = quality;
		}

		/// <summary>
		/// Constructor that specifies a quality value.
		/// </summary>
		/// <param name="quality">Specifie the quality of a analog output status.</param>
		public AosQuality(byte quality)
		{
			aosQuality = quality;
		}

		/// <summary>
		/// Protected copy constructor for use with the Clone method.
		/// </summary>
		/// <param name="obj">An existing AosQuality object that is to be copied.</param>
		protected AosQuality(AosQuality obj)
		{
			aosQuality = obj.aosQuality;
		}
		#endregion

		#region Explicit byte conversion methods
		/// <summary>
		/// Operator that returns the equivalent byte type value for a AosQuality value.
		/// </summary> 
		/// <param name="value">A AosQuality value.</param>
		/// <returns>A byte containing the single byte value for the quality byte.</returns>
		public static implicit operator byte(AosQuality value)
		{
			return value.aosQuality;
		}

		/// <summary>
		/// Utility function that returns the equivalent byte type value for a AosQuality value.
		/// </summary> 
		/// <param name="value">A AosQuality value.</param>
		/// <returns>A byte containing the single byte value for the quality byte.</returns>
		public static long ToByte(AosQuality value)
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
			return new AosQuality(this);
		}
		#endregion

		byte BaseData.Dnp.IQuality.Quality {get{return aosQuality;}}
	}
}
