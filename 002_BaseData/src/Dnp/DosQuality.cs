using System;
using System.ComponentModel;

using VisualHint.SmartPropertyGrid;

namespace BaseData.Dnp
{
	/// <summary>
	/// Digital Output Status with quality descriptor
	/// </summary>
	[Serializable, TypeConverter(typeof(QualityTypeConverter<DosQuality>)), Description("Digital Output Status with quality descriptor")]
	public class DosQuality: IQuality, ICloneable
	{
		private byte dosQuality;
	
		/// <summary>
		/// The state of an object
		/// </summary>
		[Browsable(false), Description("State information")]
		public bool State
		{
			get{return (dosQuality & 0x80) == 0 ? false : true;}
			set 
			{
				dosQuality &= 0x7f;
				if (value)
					dosQuality |= 0x80;
			}
		}
		
		/// <summary>
		/// Quality of the object
		/// </summary>
		[Description("Quality of Digital Output Status information")]
		[PropertyValueDisplayedAs(new string[] { "On-line", "Restart", "Communications lost", "Remote forced data", "Local forced data" })]
		public APObjDosQualities Quality
		{
			get{return (APObjDosQualities)(dosQuality & 0x1f);}
			set 
			{
				dosQuality &= 0xe0;
				dosQuality |= (byte)((byte)value & 0x1f);
			}
		}
	
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public DosQuality()
		{
		}

		/// <summary>
		/// Constructor that specifies the state and the quality
		/// </summary>
		/// <param name="state">Specifie the state of a digital output status</param>
		/// <param name="quality">Specifie the quality of a digital output status</param>
		public DosQuality(bool state, APObjDosQualities quality)
		{
			State = state;
			Quality = quality;
		}

		/// <summary>
		/// Constructor that specifies the  quality
		/// </summary>
		/// <param name="quality">Specifie the quality of a digital output status</param>
		public DosQuality(byte quality)
		{
			dosQuality = quality;
		}

		/// <summary>
		/// Protected copy constructor for use with the Clone method
		/// </summary>
		/// <param name="obj">An existing DosQuality object that is to be copied.</param>
		protected DosQuality(DosQuality obj)
		{
			dosQuality = obj.dosQuality;
		}
		#endregion

		#region Explicit byte conversion methods
		/// <summary>
		/// Operator that returns the equivalent byte type value for a DosQuality value.
		/// </summary> 
		/// <param name="value">A DosQuality value.</param>
		/// <returns>A byte containing the single byte value for the qualify byte.</returns>
		public static implicit operator byte(DosQuality value)
		{
			return value.dosQuality;
		}

		/// <summary>
		/// Utility function that returns the equivalent byte type value for a DosQuality value.
		/// </summary> 
		/// <param name="value">A DosQuality value.</param>
		/// <returns>A byte containing the single byte value for the quality byte.</returns>
		public static long ToByte(DosQuality value)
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
			return new DosQuality(this);
		}
		#endregion

		byte BaseData.Dnp.IQuality.Quality {get{return dosQuality;}}
	}
}
