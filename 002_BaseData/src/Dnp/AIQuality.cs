using System;
using System.ComponentModel;

using VisualHint.SmartPropertyGrid;

namespace BaseData.Dnp
{
	/// <summary>
	/// Represents the Analog Input with quality descriptor
	/// </summary>
	[Serializable, TypeConverter(typeof(QualityTypeConverter<AIQuality>)), Description("Analog Input with quality descriptor")]
	public class AIQuality: IQuality, ICloneable
	{
		private byte aiQuality;
		
		/// <summary>
		/// Indicate the quality of this object
		/// </summary>
		[Description("Quality of Analog Input information")]
		[PropertyValueDisplayedAs(new string[] { "On-line", "Restart", "Communications lost", "Remote forced data", "Local forced data", "Over-range", "Reference check" })]
		public APObjAIQualities Quality
		{
			get{return (APObjAIQualities)(aiQuality & 0x7f);}
			set 
			{
				aiQuality &= 0x80;
				aiQuality |= (byte)((byte)value & 0x7f);
			}
		}
	
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public AIQuality()
		{
		}

		/// <summary>
		/// Constructor that specifies the quality
		/// </summary>
		/// <param name="quality">Specifie the quality of a analog input</param>
		public AIQuality(APObjAIQualities quality)
		{
			Quality = quality;
		}

		/// <summary>
		/// Constructor that specifies the  quality
		/// </summary>
		/// <param name="quality">Specifie the quality of a analog input</param>
		public AIQuality(byte quality)
		{
			aiQuality = quality;
		}

		/// <summary>
		/// Protected copy constructor for use with the Clone method
		/// </summary>
		/// <param name="obj">An existing AIQuality object that is to be copied.</param>
		protected AIQuality(AIQuality obj)
		{
			aiQuality = obj.aiQuality;
		}
		#endregion

		#region Explicit byte conversion methods
		/// <summary>
		/// Operator that returns the equivalent byte type value for a AIQuality value.
		/// </summary> 
		/// <param name="value">A AIQuality value.</param>
		/// <returns>A byte containing the single byte value for the quality byte.</returns>
		public static implicit operator byte(AIQuality value)
		{
			return value.aiQuality;
		}

		/// <summary>
		/// Utility function that returns the equivalent byte type value for a AIQuality value.
		/// </summary> 
		/// <param name="value">A AIQuality value.</param>
		/// <returns>A byte containing the single byte value for the quality byte.</returns>
		public static long ToByte(AIQuality value)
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
			return new AIQuality(this);
		}
		#endregion

		byte BaseData.Dnp.IQuality.Quality {get{return aiQuality;}}
	}
}
