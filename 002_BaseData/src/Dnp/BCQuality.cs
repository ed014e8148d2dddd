using System;
using System.ComponentModel;

using VisualHint.SmartPropertyGrid;

namespace BaseData.Dnp
{
	/// <summary>
	/// Represents the Binary Counter with quality descriptor
	/// </summary>
	[Serializable, TypeConverter(typeof(QualityTypeConverter<BCQuality>)), Description("Binary Counter with quality descriptor")]
	public class BCQuality : IQuality, ICloneable
	{
		private byte bcQuality;

		/// <summary>
		/// Quality of the object
		/// </summary>
		[Description("Quality of Binary Counter information")]
		[PropertyValueDisplayedAs(new string[] { "On-line", "Restart", "Communications lost", "Remote forced data", "Local forced data", "Roll-over", "Reference check" })]
		public APObjPIQualities Quality
		{
			get{return (APObjPIQualities)(bcQuality & 0x7f);}
			set 
			{
				bcQuality &= 0x80;
				bcQuality |= (byte)((byte)value & 0x7f);
			}
		}
	
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public BCQuality()
		{
		}

		/// <summary>
		/// Constructor that specifies the quality
		/// </summary>
		/// <param name="quality">Specifie the quality of a binary counter</param>
		public BCQuality(APObjPIQualities quality)
		{
			Quality = quality;
		}

		/// <summary>
		/// Constructor that specifies the  quality
		/// </summary>
		/// <param name="quality">Specifie the quality of a binary counter</param>
		public BCQuality(byte quality)
		{
			bcQuality = quality;
		}

		/// <summary>
		/// Protected copy constructor for use with the Clone method
		/// </summary>
		/// <param name="obj">An existing BCQuality object that is to be copied.</param>
		protected BCQuality(BCQuality obj)
		{
			bcQuality = obj.bcQuality;
		}
		#endregion

		#region Explicit byte conversion methods
		/// <summary>
		/// Operator that returns the equivalent byte type value for a BCQuality value.
		/// </summary> 
		/// <param name="value">A BCQuality value.</param>
		/// <returns>A byte containing the single byte value for the quality byte.</returns>
		public static implicit operator byte(BCQuality value)
		{
			return value.bcQuality;
		}

		/// <summary>
		/// Utility function that returns the equivalent byte type value for a BCQuality value.
		/// </summary> 
		/// <param name="value">A BCQuality value.</param>
		/// <returns>A byte containing the single byte value for the quality byte.</returns>
		public static long ToByte(BCQuality value)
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
			return new BCQuality(this);
		}
		#endregion

		byte BaseData.Dnp.IQuality.Quality {get{return bcQuality;}}
	}
}
