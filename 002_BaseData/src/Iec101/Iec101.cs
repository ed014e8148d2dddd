/*
 * Models the single-byte IEC 60870-5-101 information elements used as object values: single- and
 * double-point information with quality, measurand quality, binary counter sequence and quality,
 * protection event, and cause of initialization. Each class stores one private byte and exposes
 * its bit fields through properties that clear their own mask before ORing in the new value, which
 * leaves the other bits untouched. Every class converts implicitly to a byte and back through a
 * byte constructor, so a byte taken from or given to a frame round-trips unchanged. The four types
 * that implement IQuality return that whole byte from IQuality.Quality.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;
using BaseData.Dnp;

namespace BaseData.Iec101
{
	[Serializable]
	[TypeConverter(typeof(QualityTypeConverter<Siq>))]
	[Description("Single-point information with quality descriptor")]
	public class Siq : IQuality, ICloneable
	{
		/// <summary>
		/// Bit 0 holds SPI and bits 4–7 hold the quality flags. Bits 1–3 are not exposed but
		/// survive from the byte constructor. For example, Siq(0x81) reads Spi 1 and Quality 0x80.
		/// </summary>
		private byte siq = 0;

		[Description("Single-point information"), PropertyValueDisplayedAs("Off", "On")]
		[Browsable(false)]
		public Spi Spi
		{
			get
			{
				return (Spi)(siq & 0x01);
			}
			set
			{
				siq &= 0xfe;
				siq |= (byte)((byte)value & 0x01);
			}
		}

		[Description("Quality of Single-point information"), PropertyValueDisplayedAs("Blocked", "Substituted", "Not Topical", "Invalid")]
		public SDQualities Quality
		{
			get
			{
				return (SDQualities)(siq & 0xf0);
			}
			set
			{
				siq &= 0x0f;
				siq |= (byte)((byte)value & 0xf0);
			}
		}

		#region constructors

		public Siq()
		{
		}

		public Siq(Spi spi, SDQualities quality)
		{
			Spi = spi;
			Quality = quality;
		}
		public Siq(byte siq)
		{
			this.siq = siq;
		}
		protected Siq(Siq obj)
		{
			siq = obj.siq;
		}

		#endregion constructors

		/// <summary>
		/// The conversion returns the whole stored byte. ToByte widens it to long.
		/// </summary>
		public static implicit operator byte(Siq value)
		{
			return value.siq;
		}
		public static long ToByte(Siq value)
		{
			return (byte)value;
		}
		public object Clone()
		{
			return new Siq(this);
		}

		/// <summary>
		/// Returns the full byte, including the Spi bit, not only the masked quality bits.
		/// </summary>
		byte IQuality.Quality
		{
			get
			{
				return siq;
			}
		}
	}

	[Serializable]
	[Description("Double-point information with quality descriptor")]
	[TypeConverter(typeof(QualityTypeConverter<Diq>))]
	public class Diq : IQuality, ICloneable
	{
		/// <summary>
		/// Bits 0–1 hold DPI and bits 4–7 hold the quality flags. Bits 2–3 are kept but not
		/// exposed.
		/// </summary>
		private byte diq = 0;

		[Description("Double-point information")]
		[Browsable(false)]
		[PropertyValueDisplayedAs("Intermediate", "Off", "On", "Indeterminate")]
		public Dpi Dpi
		{
			get
			{
				return (Dpi)(diq & 0x03);
			}
			set
			{
				diq &= 0xfc;
				diq |= (byte)((byte)value & 0x03);
			}
		}

		[Description("Quality of Single-point information"), PropertyValueDisplayedAs("Blocked", "Substituted", "Not Topical", "Invalid")]
		public SDQualities Quality
		{
			get
			{
				return (SDQualities)(diq & 0xf0);
			}
			set
			{
				diq &= 0x0f;
				diq |= (byte)((byte)value & 0xf0);
			}
		}

		#region constructors

		public Diq()
		{
		}

		public Diq(Dpi dpi, SDQualities quality)
		{
			Dpi = dpi;
			Quality = quality;
		}
		public Diq(byte diq)
		{
			this.diq = diq;
		}
		protected Diq(Diq obj)
		{
			diq = obj.diq;
		}

		#endregion constructors

		public static long ToByte(Diq value)
		{
			return (byte)value;
		}
		public static implicit operator byte(Diq value)
		{
			return value.diq;
		}
		public object Clone()
		{
			return new Diq(this);
		}

		byte IQuality.Quality
		{
			get
			{
				return diq;
			}
		}
	}

	[Serializable]
	[Description("Measurand value with quality descriptor")]
	[TypeConverter(typeof(QualityTypeConverter<Qds>))]
	public class Qds : IQuality, ICloneable
	{
		private byte qds = 0;

		[Description("Quality of Measurand Value"), PropertyValueDisplayedAs("Overflow", "Blocked", "Substituted", "Not Topical", "Invalid")]
		public QdsQualities Quality
		{
			get
			{
				// The whole byte is the quality, so no mask is applied in either direction.
				return (QdsQualities)qds;
			}
			set
			{
				qds = (byte)value;
			}
		}

		#region constructors

		public Qds()
		{
		}

		public Qds(QdsQualities qds)
		{
			Quality = qds;
		}
		public Qds(byte qds)
		{
			this.qds = qds;
		}
		protected Qds(Qds obj)
		{
			qds = obj.qds;
		}

		#endregion constructors

		public static implicit operator byte(Qds value)
		{
			return value.qds;
		}
		public static long ToByte(Qds value)
		{
			return (byte)value;
		}

		public object Clone()
		{
			return new Qds(this);
		}
		byte IQuality.Quality
		{
			get
			{
				return qds;
			}
		}
	}

	[Serializable]
	[Description("Binary counter reading with quality descriptor")]
	[TypeConverter(typeof(QualityTypeConverter<Bcr>))]
	public class Bcr : IQuality, ICloneable
	{
		/// <summary>
		/// Bits 0–4 hold the sequence number and bits 5–7 hold the quality flags.
		/// </summary>
		private byte bcr = 0;

		[Description("Seq")]
		public uint SQ
		{
			get
			{
				return (uint)(bcr & 0x1f);
			}
			set
			{
				bcr &= 0xe0;
				// The value is masked to 0–31 before Convert.ToByte, so the conversion cannot
				// overflow. Setting SQ to 33, for example, stores 1.
				bcr |= Convert.ToByte(value & 0x1f);
			}
		}

		[Description("Quality of Binary counter reading information"), PropertyValueDisplayedAs("Carry", "Counter Adjusted", "Invalid")]
		public BcrQualities Quality
		{
			get
			{
				return (BcrQualities)(bcr & 0xe0);
			}
			set
			{
				bcr &= 0x1f;
				bcr |= (byte)((byte)value & 0xe0);
			}
		}

		#region constructors

		public Bcr()
		{
		}

		public Bcr(uint sq, BcrQualities quality)
		{
			SQ = sq;
			Quality = quality;
		}
		public Bcr(byte bcr)
		{
			this.bcr = bcr;
		}
		protected Bcr(Bcr obj)
		{
			bcr = obj.bcr;
		}

		#endregion constructors

		public static implicit operator byte(Bcr value)
		{
			return value.bcr;
		}
		public static long ToByte(Bcr value)
		{
			return (byte)value;
		}
		public object Clone()
		{
			return new Bcr(this);
		}

		byte IQuality.Quality
		{
			get
			{
				return bcr;
			}
		}
	}

	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Single event of protection equipment")]
	public class Sep : ICloneable
	{
		/// <summary>
		/// Bits 0–1 hold the event state and bits 3–7 hold the qualifier. Bit 2 is exposed by
		/// neither property, but both setters keep it: 0xfc keeps bit 2 during an ES write, and
		/// 0x07 keeps it during a Qdp write.
		/// </summary>
		private byte sep = 0;

		[Description("Event state")]
		public ES ES
		{
			get
			{
				return (ES)(sep & 0x3);
			}
			set
			{
				sep &= 0xfc;
				sep |= (byte)((byte)value & 0x03);
			}
		}

		[Description("Qualifier of Event State")]
		public Qdp Qdp
		{
			get
			{
				return (Qdp)(sep & 0xf8);
			}
			set
			{
				sep &= 0x07;
				sep |= (byte)((byte)value & 0xf8);
			}
		}

		#region constructors

		public Sep()
		{
		}

		public Sep(ES es, Qdp qdp)
		{
			ES = es;
			Qdp = qdp;
		}
		public Sep(byte sep)
		{
			this.sep = sep;
		}
		protected Sep(Sep obj)
		{
			sep = obj.sep;
		}

		#endregion constructors

		public static implicit operator byte(Sep value)
		{
			return value.sep;
		}
		public static long ToByte(Sep value)
		{
			return (byte)value;
		}
		public object Clone()
		{
			return new Sep(this);
		}
	}

	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Cause of Initialization")]
	public class Coi : ICloneable
	{
		private byte coi = 0;

		[Description("Cause of Initialization")]
		public CoiCause Cause
		{
			get
			{
				return (CoiCause)(coi & 0x7f);
			}
			set
			{
				coi &= 0x80;
				coi |= (byte)((byte)value & 0x7f);
			}
		}

		[Description("Qualifier of Event State")]
		public CoiLocalParameter LocalParameters
		{
			get
			{
				// Moves bit 7 down to 0 or 1. For example, 0x85 reads Cause 5 and LocalParameters
				// 1.
				return (CoiLocalParameter)(((coi & 0x80) >> 7) & 0x01);
			}
			set
			{
				coi &= 0x7f;
				// Only the low bit of the value is used, and it is shifted to bit 7, so 1 sets
				// 0x80 and 2 clears it.
				coi |= (byte)(((byte)value & 0x01) << 7);
			}
		}

		#region constructors

		public Coi()
		{
		}

		public Coi(CoiCause cause, CoiLocalParameter localParameters)
		{
			Cause = cause;
			LocalParameters = localParameters;
		}
		public Coi(byte coi)
		{
			this.coi = coi;
		}
		protected Coi(Coi obj)
		{
			coi = obj.coi;
		}

		#endregion constructors

		public static implicit operator byte(Coi value)
		{
			return value.coi;
		}
		public static long ToByte(Coi value)
		{
			return (byte)value;
		}
		public object Clone()
		{
			return new Coi(this);
		}
	}
}
