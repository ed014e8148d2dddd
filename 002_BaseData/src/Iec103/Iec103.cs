/*
 * Models two IEC 60870-5-103 generic service fields as editable objects that have packed integer
 * forms. Gin holds a group and an entry byte and packs them into a ushort. Gdd holds a data type,
 * a size, an element count and a continuation flag and packs them into a uint. Each packing has a
 * matching unpacking constructor, and a null instance converts to 0.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;


namespace BaseData.Iec103
{
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Generic identification number"), DisplayName("GIN")]
	public class Gin : ICloneable
	{
		private byte group = 0;
		private byte entry = 0;

		[Description("Generic identification number: Group"), DisplayName("Group")]
		public byte Group
		{
			get
			{
				return group;
			}
			set
			{
				group = value;
			}
		}

		[Description("Generic identification number: Entry"), DisplayName("Entry")]
		public byte Entry
		{
			get
			{
				return entry;
			}
			set
			{
				entry = value;
			}
		}

		#region Cconstructor

		public Gin()
		{
		}

		public Gin(byte group, byte entry)
		{
			Group = group;
			Entry = entry;
		}
		/// <summary>
		/// The low byte is the group and the high byte is the entry. For example, 0x0203 gives
		/// Group 3 and Entry 2, and converting back gives 3 + (2 &lt;&lt; 8) = 0x0203.
		/// </summary>
		public Gin(ushort gin)
		{
			Group = (byte)(gin);
			Entry = (byte)(gin >> 8);
		}
		protected Gin(Gin obj)
		{
			if (obj == null)
				throw new ArgumentNullException("obj");

			Group = obj.Group;
			Entry = obj.Entry;
		}

		#endregion

		public static implicit operator ushort(Gin value)
		{
			// The two bytes do not overlap, so adding them gives the same result as ORing them.
			if (value != null)
				return (ushort)(value.Group + (value.Entry << 8));

			return 0;
		}

		public static ushort ToValue(Gin value)
		{
			return (ushort)value;
		}

		public object Clone()
		{
			return new Gin(this);
		}
	}

	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Generic Data Description"), DisplayName("GDD")]
	public class Gdd : ICloneable
	{
		private GenericDataType dataType = 0;
		private byte dataSize = 0;
		private byte number = 0;
		private bool cont = false;

		[Description("Data Types")]
		[DisplayName("DataType")]
		public GenericDataType DataType
		{
			get
			{
				return dataType;
			}
			set
			{
				dataType = value;
			}
		}

		[Description("Number of octets uses for the data type."), DisplayName("DataSize")]
		public byte DataSize
		{
			get
			{
				return dataSize;
			}
			set
			{
				dataSize = value;
			}
		}

		[Description("The quantity of elements defines by data type and data size."), DisplayName("Number")]
		public byte Number
		{
			get
			{
				return number;
			}
			set
			{
				number = value;
			}
		}

		[Description("Following data in the next ASDU with the same RII."), DisplayName("Cont"), PropertyValueDisplayedAs("No following data elements", "Following data in the next ASDU with the same RII")]
		public bool Cont
		{
			get
			{
				return cont;
			}
			set
			{
				cont = value;
			}
		}

		#region Constructors

		public Gdd()
		{
		}

		public Gdd(GenericDataType dataType, byte dataSize, byte number, bool cont)
		{
			DataType = dataType;
			DataSize = dataSize;
			Number = number;
			Cont = cont;
		}
		/// <summary>
		/// Layout: byte 0 is the data type, byte 1 is the size, bits 16–22 are the number and bit
		/// 23 is Cont. For example, 0x00830A07 gives DataType 7, DataSize 10, Number 0x83 &amp; 127
		/// = 3 and Cont true, and converting back gives 7 + (10 &lt;&lt; 8) + (3 &lt;&lt; 16) +
		/// 0x800000 = 0x00830A07.
		/// </summary>
		public Gdd(uint gdd)
		{
			DataType = (GenericDataType)((byte)(gdd));
			DataSize = (byte)(gdd >> 8);
			Number = (byte)((gdd >> 16) & 127);
			// 8388608 is 0x800000, which is bit 23.
			Cont = (gdd & 8388608) != 0;
		}
		protected Gdd(Gdd obj)
		{
			if (obj == null)
				throw new ArgumentNullException("obj");

			DataType = obj.DataType;
			DataSize = obj.DataSize;
			Number = obj.Number;
			Cont = obj.Cont;
		}

		#endregion

		public static implicit operator uint(Gdd value)
		{
			if (value != null)
				return (uint)((byte)value.DataType + (value.DataSize << 8) + (value.Number << 16) + (value.Cont ? 8388608 : 0));

			return 0;
		}

		public static uint ToValue(Gdd value)
		{
			return (uint)value;
		}

		public object Clone()
		{
			return new Gdd(this);
		}
	}
}
