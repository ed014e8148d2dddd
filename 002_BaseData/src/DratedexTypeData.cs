/*
 * Wraps a single value of one of several runtime types (long, UInt64, double, String, DigitalData,
 * McdData or ByteVector) together with a bit width, a data quality word and an optional timestamp
 * with its own quality. The value sits in a BaseDataItem and is read and written through its Item,
 * exposed as Data. Each operator and conversion checks the runtime type of Data to choose a
 * branch, and returns null, false or zero when no branch fits. Signed values narrower than 64 bits
 * are sign-extended from DataSize whenever they are built or assigned. Results are new instances,
 * and the operands are left unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace BaseData
{
	#region Extension class of DratedexDataType
	/// <summary>
	/// Table 3 - DataType
	/// </summary>
	[Serializable()]
	public class DratedexTypeData:ICloneable,IComparable<DratedexTypeData>
	{
		/// <summary>
		/// Holder whose Item is the actual value; the runtime type of that Item chooses every
		/// operator and conversion branch below.
		/// </summary>
		private BaseDataItem data;
		/// <summary>
		/// Width in bits that ExtendSign treats as the signed range of a long value; for a
		/// ByteVector it is eight times the byte count.
		/// </summary>
		private int dataSize;
		private UInt64 dataQuality;
		/// <summary>
		/// A flag set by callers, separate from dataQuality; nothing in this class derives it from
		/// the quality value.
		/// </summary>
		private Boolean dataQualityValid;
		private DratedexDateTime timestamp;
		private TimestampType timestampType;
		private UInt64 timestampQuality;
		private Boolean timestampQualityValid;

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public DratedexTypeData()
		{
			// The item starts out holding a long, so an instance built this way takes the integer
			// branches of the operators. DataSize is 32, and no sign extension is needed for zero.
			data=new ValueObject(0L);

			this.Data=0L;
			this.dataSize=32;
		}

		/// <summary>
		/// 带长度的整型构造函数
		/// </summary>
		/// <param name="data">初值</param>
		/// <param name="size">保留位数</param>
		public DratedexTypeData(long data,int size)
		{
			// dataSize must be set before ExtendSign runs, because ExtendSign reads it. With size
			// 8 and data 0xFF, the stored value becomes -1; with data 0x7F it stays 127.
			this.data=new ValueObject(0L);

			this.Data=data;
			this.dataSize=size;

			ExtendSign();
		}

		/// <summary>
		/// 带长度和质量戳的整型构造函数
		/// </summary>
		/// <param name="data">初值</param>
		/// <param name="size">保留位数</param>
		/// <param name="quality">质量戳</param>
		public DratedexTypeData(long data,int size,UInt64 quality):
			this(data,size)
		{
			// The chained constructor has already stored the value and sign-extended it, so only
			// the quality remains to set.
			this.DataQuality=quality;
		}

		/// <summary>
		/// 整型构造函数
		/// </summary>
		/// <param name="data">初值</param>
		public DratedexTypeData(long data)
		{
			// Same as the sized constructor but fixed at 32 bits: 0xFFFFFFFF becomes -1, while
			// 0x7FFFFFFF stays positive.
			this.data=new ValueObject(0L);

			this.Data=data;
			this.dataSize=32;

			ExtendSign();
		}

		/// <summary>
		/// 带质量戳的整型构造函数
		/// </summary>
		/// <param name="data">初值</param>
		/// <param name="quality">质量戳</param>
		public DratedexTypeData(long data,UInt64 quality):
			this(data)
		{
			this.DataQuality=quality;
		}

		/// <summary>
		/// 带长度的无符号整型构造函数
		/// </summary>
		/// <param name="data">初值</param>
		/// <param name="size">保留位数</param>
		public DratedexTypeData(UInt64 data,int size)
		{
			// UInt64 values are stored without sign extension and without masking to size, so
			// DataSize here only travels on into operator results.
			this.data=new ValueObject(0UL);

			this.Data=data;
			this.dataSize=size;
		}

		/// <summary>
		/// 带长度和质量戳的无符号整型构造函数
		/// </summary>
		/// <param name="data">初值</param>
		/// <param name="size">保留位数</param>
		/// <param name="quality">质量戳</param>
		public DratedexTypeData(UInt64 data,int size,UInt64 quality):
			this(data,size)
		{
			this.DataQuality=quality;
		}

		/// <summary>
		/// 无符号整型构造函数
		/// </summary>
		/// <param name="data">初值</param>
		public DratedexTypeData(UInt64 data)
		{
			this.data=new ValueObject(0UL);

			this.Data=data;
			this.dataSize=32;
		}

		/// <summary>
		/// 带质量戳的无符号整型构造函数
		/// </summary>
		/// <param name="data">初值</param>
		/// <param name="quality">质量戳</param>
		public DratedexTypeData(UInt64 data,UInt64 quality):
			this(data)
		{
			this.DataQuality=quality;
		}

		/// <summary>
		/// 浮点构造函数
		/// </summary>
		/// <param name="data">初值</param>
		public DratedexTypeData(double data)
		{
			// Doubles are always given a width of 64, and ExtendSign is never applied because it
			// only acts on long values.
			this.data=new ValueObject(0.0);

			this.Data=data;
			this.dataSize=64;
		}

		/// <summary>
		/// 带质量戳的浮点构造函数
		/// </summary>
		/// <param name="data">初值</param>
		/// <param name="quality">质量戳</param>
		public DratedexTypeData(double data,UInt64 quality):
			this(data)
		{
			this.DataQuality=quality;
		}
    
		public DratedexTypeData(String data) 
		{
			// No width is set, so DataSize stays 0 and the quality stays 0 unless the overload
			// with quality is used.
			this.data=new ValueObject(data);
		}

		public DratedexTypeData(String data,UInt64 quality):this(data)
		{
			this.DataQuality=quality;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public DratedexTypeData(DigitalData data,int size)
		{
			// The given item becomes the holder itself rather than being copied into a new one, so
			// changes to it show through this instance.
			this.data=data;
			this.DataSize=size;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public DratedexTypeData(DigitalData data,int size,UInt64 quality):
			this(data,size)
		{
			this.DataQuality=quality;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public DratedexTypeData(McdData data,int size)
		{
			// Like the DigitalData constructor, this keeps the caller's item as the holder and
			// leaves the quality at 0.
			this.data=data;
			this.DataSize=size;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public DratedexTypeData(ByteVector data)
		{
			// The ByteVector becomes the holder, and its width is derived from the byte count: 4
			// items give DataSize 32.
			this.data=data;

			this.DataSize=data.Items.Count*8;
		}
	
		/// <summary>
		/// 拷贝构造函数
		/// </summary>
		/// <param name="obj">DratedexTypeData 实例</param>
		protected DratedexTypeData(DratedexTypeData obj)
		{
			//数据类型
			this.data=obj.data;
			// Size and data quality are copied as plain values. The holder is first shared and
			// then replaced by a clone when it implements ICloneable. The timestamp reference is
			// assigned as is, without cloning.
			this.dataSize=obj.dataSize;
			this.dataQuality=obj.dataQuality;
			this.dataQualityValid=obj.dataQualityValid;

			if(obj.data is ICloneable)
				this.data=(BaseDataItem)((ICloneable)obj.data).Clone();
			//timestampType、timestamp
			this.timestamp=obj.timestamp;
			this.timestampType=obj.timestampType;
			this.TimestampQuality=obj.TimestampQuality;
			this.TimestampQualityValid=obj.TimestampQualityValid;
		}

		#region data type
		/// <summary>
		/// Excluded from XML; the value is serialized through DataItem instead.
		/// </summary>
		[XmlIgnore]
		public Object Data
		{
			get {return data.Item;}
			set {data.Item=value;}
		}

		/// <summary>
		/// Exposes the holder itself. Replacing it changes the runtime type that the operators
		/// dispatch on.
		/// </summary>
		public BaseDataItem DataItem
		{
			get{return data;}
			set{data=value;}
		}

		[XmlAttribute()]
		public int DataSize
		{
			get {return this.dataSize;}
			set {this.dataSize=value;}
		}

		/// <summary>
		/// XmlSerializer omits an attribute whose value equals its DefaultValue, so a quality of 0
		/// and a false flag do not appear in the XML.
		/// </summary>
		[DefaultValue(typeof(UInt64),"0")]
		[XmlAttribute()]
		public UInt64 DataQuality
		{
			get{return this.dataQuality;}
			set{this.dataQuality=value;}
		}

		[DefaultValue(typeof(bool),"false")]
		[XmlAttribute()]
		public Boolean DataQualityValid
		{
			get {return this.dataQualityValid;}
			set {this.dataQualityValid=value;}
		}
		#endregion

		#region time stamp
		/// <summary>
		/// 时间戳
		/// </summary>
		public DratedexDateTime Timestamp
		{
			set{this.timestamp=value;}
			get{return this.timestamp;}
		}

		/// <summary>
		/// 时间类型
		/// </summary>
		[XmlAttribute()]
		[DefaultValue(typeof(TimestampType),"DateTime")]
		public TimestampType TimestampType
		{
			set{this.timestampType=value;}
			get{return this.timestampType;}
		}

		[DefaultValue(typeof(UInt64),"0")]
		[XmlAttribute()]
		public UInt64 TimestampQuality
		{
			set{this.timestampQuality=value;}
			get{return this.timestampQuality;}
		}

		[DefaultValue(typeof(bool),"false")]
		[XmlAttribute()]
		public Boolean TimestampQualityValid
		{
			set {this.timestampQualityValid=value;}
			get {return this.timestampQualityValid;}
		}
		#endregion


		#region 操作符重载

		/// <summary>
		/// 重载“小于”
		/// </summary>
		public static bool operator < (DratedexTypeData value1, DratedexTypeData value2)
		{
			if (value1==null)
				throw new ArgumentNullException("value1");
			if (value2==null)
				throw new ArgumentNullException("value2");

			// Only long, UInt64 and double pairs are compared. In the mixed long and UInt64 cases,
			// the other operand is read through this class's own implicit long or UInt64
			// conversion, which reinterprets its 64 bits unchecked. In the cases that mix an
			// integer with a double, the integer is widened to double.
			if(value1.Data.GetType()==typeof(long))
			{	
				if(value2.Data.GetType()==typeof(long))
					return (long)value1.Data<(long)value2.Data;
				else if(value2.Data.GetType()==typeof(UInt64))
					return (long)value1.Data<(long)value2;
				else if (value2.Data.GetType()==typeof(double))
					return (long)value1.Data<(double)value2.Data;
			}
			else if(value1.Data.GetType()==typeof(UInt64))
			{	
				if(value2.Data.GetType()==typeof(UInt64))
					return (UInt64)value1.Data<(UInt64)value2.Data;
				else if(value2.Data.GetType()==typeof(long))
					return (UInt64)value1.Data<(UInt64)value2;
				else if (value2.Data.GetType()==typeof(double))
					return (UInt64)value1.Data<(double)value2.Data;
			}
			else if (value1.Data.GetType()==typeof(double))
			{
				if(value2.Data.GetType()==typeof(UInt64))
					return (double)value1.Data<(UInt64)value2.Data;
				else if(value2.Data.GetType()==typeof(long))
					return (double)value1.Data<(long)value2.Data;
				else if (value2.Data.GetType()==typeof(double))
					return (double)value1.Data<(double)value2.Data;
			}

			// Any other type pairing, such as DigitalData or String, ends up here, so neither <
			// nor > ever reports true for it.
			return false;
		}

		/// <summary>
		/// 重载“大于”
		/// </summary>
		public static bool operator > (DratedexTypeData value1, DratedexTypeData value2)
		{
			if (value1==null)
				throw new ArgumentNullException("value1");
			if (value2==null)
				throw new ArgumentNullException("value2");

			if(value1.Data.GetType()==typeof(long))
			{	
				if(value2.Data.GetType()==typeof(long))
					return (long)value1.Data>(long)value2.Data;
				else if(value2.Data.GetType()==typeof(UInt64))
					return (long)value1.Data>(long)value2;
				else if (value2.Data.GetType()==typeof(double))
					return (long)value1.Data>(double)value2.Data;
			}
			else if(value1.Data.GetType()==typeof(UInt64))
			{	
				if(value2.Data.GetType()==typeof(UInt64))
					return (UInt64)value1.Data>(UInt64)value2.Data;
				else if(value2.Data.GetType()==typeof(long))
					return (UInt64)value1.Data>(UInt64)value2;
				else if (value2.Data.GetType()==typeof(double))
					return (UInt64)value1.Data>(double)value2.Data;
			}
			else if (value1.Data.GetType()==typeof(double))
			{
				if(value2.Data.GetType()==typeof(UInt64))
					return (double)value1.Data>(UInt64)value2.Data;
				else if(value2.Data.GetType()==typeof(long))
					return (double)value1.Data>(long)value2.Data;
				else if (value2.Data.GetType()==typeof(double))
					return (double)value1.Data>(double)value2.Data;
			}

			return false;
		}

		/// <summary>
		/// 重载“小于等于”
		/// </summary>
		public static bool operator <=(DratedexTypeData value1, DratedexTypeData value2)
		{   
			// Because this is defined as not-greater, a pairing that < and > cannot handle makes
			// both <= and >= return true.
			return !(value1>value2);
		}

		/// <summary>
		/// 重载“大于等于”
		/// </summary>
		public static bool operator>=(DratedexTypeData value1, DratedexTypeData value2)
		{
			return !(value1<value2);
		}

		/// <summary>
		/// 重载“相等”
		/// </summary>
		public static bool operator == (DratedexTypeData value1, DratedexTypeData value2)
		{   
			// if value1 and value2 are the same object, or both null,then return true
			if (Object.ReferenceEquals(value1, value2))
				return true;
			// if one is null,but not both,then by definition,they are not equal
			if ((object)value1 == null || (object)value2 == null)
				return false;
			// Equality is by value through Equals, not by reference; null is handled before Equals
			// is reached.
			return value1.Equals(value2);
		}

		/// <summary>
		/// 重载“不等于”
		/// </summary>
		public static bool operator != (DratedexTypeData value1, DratedexTypeData value2)
		{
			return !(value1==value2);
		}

		/// <summary>
		/// 重载“乘法”
		/// </summary>
		public static DratedexTypeData operator * (DratedexTypeData value1, DratedexTypeData value2)
		{
			if (value1==null)
				throw new ArgumentNullException("value1");
			if (value2==null)
				throw new ArgumentNullException("value2");

			// The arithmetic operators share one scheme. Integer pairs produce a new integer
			// instance with the larger of the two widths and the left operand's quality, and the
			// right operand is converted to the left operand's integer type. A pairing that
			// involves a double produces a double instance with width 64. Other pairings yield
			// null.
			if(value1.Data.GetType()==typeof(long))
			{	
				if(value2.Data.GetType()==typeof(long) ||
					value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData((long)value1.Data*(long)value2,
						Math.Max(value1.DataSize,value2.DataSize),value1.DataQuality);
				else if (value2.Data.GetType()==typeof(double))
					return new DratedexTypeData((long)value1.Data*(double)value2.Data,value1.DataQuality);
			}
			else if(value1.Data.GetType()==typeof(UInt64))
			{	
				if(value2.Data.GetType()==typeof(UInt64) || 
					value2.Data.GetType()==typeof(long))
					return new DratedexTypeData((UInt64)value1.Data*(UInt64)value2,
						Math.Max(value1.DataSize,value2.DataSize),value1.DataQuality);
				else if (value2.Data.GetType()==typeof(double))
					return new DratedexTypeData((UInt64)value1.Data*(double)value2.Data,value1.DataQuality);
			}
			else if (value1.Data.GetType()==typeof(double))
			{
				if(value2.Data.GetType()==typeof(double))
					return new DratedexTypeData((double)value1.Data*(double)value2.Data,value1.DataQuality);
				else if(value2.Data.GetType()==typeof(long))
					return new DratedexTypeData((double)value1.Data*(long)value2.Data,value1.DataQuality);
				else if (value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData((double)value1.Data*(UInt64)value2.Data,value1.DataQuality);
			}

			// Reached for DigitalData, McdData, String and ByteVector operands, so callers must
			// handle a null result.
			return null;
		}

		/// <summary>
		/// 重载“除”
		/// </summary>
		public static DratedexTypeData operator / (DratedexTypeData value1, DratedexTypeData value2)
		{
			if (value1==null)
				throw new ArgumentNullException("value1");
			if (value2==null)
				throw new ArgumentNullException("value2");

			// Integer branches truncate toward zero (7 / 2 gives 3), and a zero integer divisor
			// raises DivideByZeroException. Double branches follow IEEE rules, so 1.0 / 0 gives
			// infinity.
			if(value1.Data.GetType()==typeof(long))
			{	
				if(value2.Data.GetType()==typeof(long) || 
					value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData((long)value1.Data/(long)value2,
						Math.Max(value1.DataSize,value2.DataSize),value1.DataQuality);
				else if (value2.Data.GetType()==typeof(double))
					return new DratedexTypeData((long)value1.Data/(double)value2.Data,value1.DataQuality);
			}
			else if(value1.Data.GetType()==typeof(UInt64))
			{	
				if(value2.Data.GetType()==typeof(UInt64) ||
					value2.Data.GetType()==typeof(long))
					return new DratedexTypeData((UInt64)value1.Data/(UInt64)value2,
						Math.Max(value1.DataSize,value2.DataSize),value1.DataQuality);
				else if (value2.Data.GetType()==typeof(double))
					return new DratedexTypeData((UInt64)value1.Data/(double)value2.Data,value1.DataQuality);
			}
			else if (value1.Data.GetType()==typeof(double))
			{
				if(value2.Data.GetType()==typeof(double))
					return new DratedexTypeData((double)value1.Data/(double)value2.Data,value1.DataQuality);
				else if(value2.Data.GetType()==typeof(long))
					return new DratedexTypeData((double)value1.Data/(long)value2.Data,value1.DataQuality);
				else if (value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData((double)value1.Data/(UInt64)value2.Data,value1.DataQuality);
			}

			return null;
		}

		/// <summary>
		/// 重载“减”
		/// </summary>
		public static DratedexTypeData operator - (DratedexTypeData value1, DratedexTypeData value2)
		{
			if (value1==null)
				throw new ArgumentNullException("value1");
			if (value2==null)
				throw new ArgumentNullException("value2");

			// A long result is rebuilt through the sized constructor, so it is sign-extended to
			// the larger width. For example, two 8-bit values -100 - 100 give -200, which
			// ExtendSign turns into 56.
			if(value1.Data.GetType()==typeof(long))
			{	
				if(value2.Data.GetType()==typeof(long) ||
					value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData((long)value1.Data-(long)value2,
						Math.Max(value1.DataSize,value2.DataSize),value1.DataQuality);
				else if (value2.Data.GetType()==typeof(double))
					return new DratedexTypeData((long)value1.Data-(double)value2.Data,value1.DataQuality);
			}
			else if(value1.Data.GetType()==typeof(UInt64))
			{	
				if(value2.Data.GetType()==typeof(UInt64) ||
					value2.Data.GetType()==typeof(long))
					return new DratedexTypeData((UInt64)value1.Data-(UInt64)value2,
						Math.Max(value1.DataSize,value2.DataSize),value1.DataQuality);
				else if (value2.Data.GetType()==typeof(double))
					return new DratedexTypeData((UInt64)value1.Data-(double)value2.Data,value1.DataQuality);
			}
			else if (value1.Data.GetType()==typeof(double))
			{
				if(value2.Data.GetType()==typeof(double))
					return new DratedexTypeData((double)value1.Data-(double)value2.Data,value1.DataQuality);
				else if(value2.Data.GetType()==typeof(long))
					return new DratedexTypeData((double)value1.Data-(long)value2.Data,value1.DataQuality);
				else if (value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData((double)value1.Data-(UInt64)value2.Data,value1.DataQuality);
			}

			return null;
		}

		/// <summary>
		/// 重载“加”
		/// </summary>
		public static DratedexTypeData operator + (DratedexTypeData value1, DratedexTypeData value2)
		{
			if (value1==null)
				throw new ArgumentNullException("value1");
			if (value2==null)
				throw new ArgumentNullException("value2");

			if(value1.Data.GetType()==typeof(long))
			{	
				// Sign extension also applies here: 8-bit 100 + 100 = 200, and because bit 7 of
				// 200 is set, the stored result is -56. UInt64 sums are not narrowed to the width.
				if(value2.Data.GetType()==typeof(long) ||
					value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData((long)value1.Data+(long)value2,
						Math.Max(value1.DataSize,value2.DataSize),value1.DataQuality);
				else if (value2.Data.GetType()==typeof(double))
					return new DratedexTypeData((long)value1.Data+(double)value2.Data,value1.DataQuality);
			}
			else if(value1.Data.GetType()==typeof(UInt64))
			{	
				if(value2.Data.GetType()==typeof(UInt64) ||
					value2.Data.GetType()==typeof(long))
					return new DratedexTypeData((UInt64)value1.Data+(UInt64)value2,
						Math.Max(value1.DataSize,value2.DataSize),value1.DataQuality);
				else if (value2.Data.GetType()==typeof(double))
					return new DratedexTypeData((UInt64)value1.Data+(double)value2.Data,value1.DataQuality);
			}
			else if (value1.Data.GetType()==typeof(double))
			{
				if(value2.Data.GetType()==typeof(double))
					return new DratedexTypeData((double)value1.Data+(double)value2.Data,value1.DataQuality);
				else if(value2.Data.GetType()==typeof(long))
					return new DratedexTypeData((double)value1.Data+(long)value2.Data,value1.DataQuality);
				else if (value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData((double)value1.Data+(UInt64)value2.Data,value1.DataQuality);
			}
			
			return null;
		}

		/// <summary>
		/// 重载“取模（求余）”
		/// </summary>
		public static DratedexTypeData operator % (DratedexTypeData value1, DratedexTypeData value2)
		{
			if (value1==null)
				throw new ArgumentNullException("value1");
			if (value2==null)
				throw new ArgumentNullException("value2");

			// The C# remainder takes the sign of the dividend, so -7 % 3 gives -1 in both the
			// integer and the double branches.
			if(value1.Data.GetType()==typeof(long))
			{	
				if(value2.Data.GetType()==typeof(long) ||
					value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData((long)value1.Data%(long)value2,
						Math.Max(value1.DataSize,value2.DataSize),value1.DataQuality);
				else if (value2.Data.GetType()==typeof(double))
					return new DratedexTypeData((long)value1.Data%(double)value2.Data,value1.DataQuality);
			}
			else if(value1.Data.GetType()==typeof(UInt64))
			{	
				if(value2.Data.GetType()==typeof(UInt64) ||
					value2.Data.GetType()==typeof(long))
					return new DratedexTypeData((UInt64)value1.Data%(UInt64)value2,
						Math.Max(value1.DataSize,value2.DataSize),value1.DataQuality);
				else if (value2.Data.GetType()==typeof(double))
					return new DratedexTypeData((UInt64)value1.Data%(double)value2.Data,value1.DataQuality);
			}
			else if (value1.Data.GetType()==typeof(double))
			{
				if(value2.Data.GetType()==typeof(double))
					return new DratedexTypeData((double)value1.Data%(double)value2.Data,value1.DataQuality);
				else if(value2.Data.GetType()==typeof(long))
					return new DratedexTypeData((double)value1.Data%(long)value2.Data,value1.DataQuality);
				else if (value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData((double)value1.Data%(UInt64)value2.Data,value1.DataQuality);
			}

			return null;
		}

		/// <summary>
		/// 重载“按位与”
		/// </summary>
		public static DratedexTypeData operator & (DratedexTypeData value1, DratedexTypeData value2)
		{
			if (value1==null)
				throw new ArgumentNullException("value1");
			if (value2==null)
				throw new ArgumentNullException("value2");

			// Unlike arithmetic, the bitwise operators keep the left operand's width rather than
			// the larger one. Only the integer branches carry the quality over. Double operands
			// are not handled and return null.
			if(value1.Data.GetType()==typeof(long))
			{	
				if(value2.Data.GetType()==typeof(long) || value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData((long)value1.Data&(long)value2,
						value1.DataSize,value1.DataQuality);
				
			}
			else if(value1.Data.GetType()==typeof(UInt64))
			{	
				if(value2.Data.GetType()==typeof(UInt64)||value2.Data.GetType()==typeof(long))
					return new DratedexTypeData((UInt64)value1.Data&(UInt64)value2,
						value1.DataSize,value1.DataQuality);
				
			}
			else if (value1.Data.GetType()==typeof(DigitalData))
			{
				// For DigitalData, the inner Data.Data words are combined and wrapped in a new
				// DigitalData. The result uses the DigitalData constructor, so its quality is 0.
				if(value2.Data.GetType()==typeof(DigitalData))
					return new DratedexTypeData(new DigitalData((uint)(((DigitalData)value1.Data).Data.Data&((DigitalData)value2.Data).Data.Data)),
						value1.DataSize);
				else if (value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData(new DigitalData((uint)((uint)((DigitalData)value1.Data).Data.Data&(UInt64)value2.Data)),
						value1.DataSize);
			}
			else if (value1.Data.GetType()==typeof(McdData))
			{
				// The Status and Change words are combined separately. A UInt64 operand is split:
				// its low 32 bits act on Status and its high 32 bits on Change, which mirrors how
				// the implicit UInt64 conversion packs an McdData.
				if(value2.Data.GetType()==typeof(McdData))
					return new DratedexTypeData(new McdData((uint)(((McdData)value1.Data).Status.Data.Data & ((McdData)value2.Data).Status.Data.Data),
						(uint)(((McdData)value1.Data).Change.Data.Data & ((McdData)value2.Data).Change.Data.Data)),
						value1.DataSize);
				else if (value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData(new McdData((uint)(((McdData)value1.Data).Status.Data.Data & (int)(uint)(UInt64)value2.Data),
						(uint)((McdData)value1.Data).Change.Data.Data & (uint)((UInt64)value2.Data >> 32)),
						value1.DataSize);
			}

			return null;
		}

		/// <summary>
		/// 重载“按位或”
		/// </summary>
		public static DratedexTypeData operator | (DratedexTypeData value1, DratedexTypeData value2)
		{
			if (value1==null)
				throw new ArgumentNullException("value1");
			if (value2==null)
				throw new ArgumentNullException("value2");

			// Follows the same branch and width rules as &, with OR in place of AND.
			if(value1.Data.GetType()==typeof(long))
			{	
				if(value2.Data.GetType()==typeof(long) || value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData((long)value1.Data|(long)value2,
						value1.DataSize,value1.DataQuality);
				
			}
			else if(value1.Data.GetType()==typeof(UInt64))
			{	
				if(value2.Data.GetType()==typeof(UInt64)||value2.Data.GetType()==typeof(long))
					return new DratedexTypeData((UInt64)value1.Data|(UInt64)value2,
						value1.DataSize,value1.DataQuality);
				
			}
			else if (value1.Data.GetType()==typeof(DigitalData))
			{
				if(value2.Data.GetType()==typeof(DigitalData))
					return new DratedexTypeData(new DigitalData((uint)(((DigitalData)value1.Data).Data.Data|((DigitalData)value2.Data).Data.Data)),
						value1.DataSize);
				else if (value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData(new DigitalData((uint)((uint)((DigitalData)value1.Data).Data.Data|(UInt64)value2.Data)),
						value1.DataSize);
			}
			else if (value1.Data.GetType()==typeof(McdData))
			{
				if(value2.Data.GetType()==typeof(McdData))
					return new DratedexTypeData(new McdData((uint)(((McdData)value1.Data).Status.Data.Data | ((McdData)value2.Data).Status.Data.Data),
						(uint)(((McdData)value1.Data).Change.Data.Data | ((McdData)value2.Data).Change.Data.Data)),
						value1.DataSize);
				else if (value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData(new McdData((uint)(((McdData)value1.Data).Status.Data.Data | (int)(uint)(UInt64)value2.Data),
						(uint)((McdData)value1.Data).Change.Data.Data | (uint)((UInt64)value2.Data >> 32)),
						value1.DataSize);
			}

			return null;
		}

		/// <summary>
		/// 重载“异或”
		/// </summary>
		public static DratedexTypeData operator ^ (DratedexTypeData value1, DratedexTypeData value2)
		{
			if (value1==null)
				throw new ArgumentNullException("value1");
			if (value2==null)
				throw new ArgumentNullException("value2");

			// Follows the same branch and width rules as &, with XOR in place of AND. Double
			// operands again yield null.
			if(value1.Data.GetType()==typeof(long))
			{	
				if(value2.Data.GetType()==typeof(long) || value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData((long)value1.Data^(long)value2,
						value1.DataSize,value1.DataQuality);
				
			}
			else if(value1.Data.GetType()==typeof(UInt64))
			{	
				if(value2.Data.GetType()==typeof(UInt64)||value2.Data.GetType()==typeof(long))
					return new DratedexTypeData((UInt64)value1.Data^(UInt64)value2,
						value1.DataSize,value1.DataQuality);
				
			}
			else if (value1.Data.GetType()==typeof(DigitalData))
			{
				if(value2.Data.GetType()==typeof(DigitalData))
					return new DratedexTypeData(new DigitalData((uint)(((DigitalData)value1.Data).Data.Data^((DigitalData)value2.Data).Data.Data)),
						value1.DataSize);
				else if (value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData(new DigitalData((uint)((uint)((DigitalData)value1.Data).Data.Data^(UInt64)value2.Data)),
						value1.DataSize);
			}
			else if (value1.Data.GetType()==typeof(McdData))
			{
				if(value2.Data.GetType()==typeof(McdData))
					return new DratedexTypeData(new McdData((uint)(((McdData)value1.Data).Status.Data.Data ^ ((McdData)value2.Data).Status.Data.Data),
						(uint)(((McdData)value1.Data).Change.Data.Data ^ ((McdData)value2.Data).Change.Data.Data)),
						value1.DataSize);
				else if (value2.Data.GetType()==typeof(UInt64))
					return new DratedexTypeData(new McdData((uint)(((McdData)value1.Data).Status.Data.Data ^ (int)(uint)(UInt64)value2.Data),
						(uint)((McdData)value1.Data).Change.Data.Data ^ (uint)((UInt64)value2.Data >> 32)),
						value1.DataSize);
			}

			return null;
		}

		/// <summary>
		/// 重载“右移”
		/// </summary>
		public static DratedexTypeData operator >> (DratedexTypeData value1, int value2)
		{
			if (value1==null)
				throw new ArgumentNullException("value1");

			// Shifting a long is arithmetic, so the sign is kept: -8 >> 1 gives -4. The result is
			// then sign-extended again at the same width.
			if(value1.Data.GetType()==typeof(long))
			{	
				return new DratedexTypeData((long)value1.Data>>value2,
							value1.DataSize,value1.DataQuality);
				
			}
			else if(value1.Data.GetType()==typeof(UInt64))
			{	
				return new DratedexTypeData((UInt64)value1.Data>>value2,
							value1.DataSize,value1.DataQuality);
				
			}
			else if (value1.Data.GetType()==typeof(double))
			{
				// A double cannot be bit-shifted, so a shift is modelled as scaling by a power of
				// two: 3.0 >> 1 gives 1.5. The result takes width 64.
				return	new DratedexTypeData((double)value1.Data / Math.Pow(2, value2),value1.DataQuality);
					
			}
			else if(value1.Data.GetType()==typeof(DigitalData))
			{
					  return new DratedexTypeData(new DigitalData((uint)((DigitalData)value1.Data).Data.Data>>value2),
						value1.DataSize);
			}
			else if (value1.Data.GetType()==typeof(McdData))
			{
				// Status and Change are shifted independently, so no bits move between the two
				// halves.
				return new DratedexTypeData(new McdData((uint)((McdData)value1.Data).Status.Data.Data >> value2,
						(uint)((McdData)value1.Data).Change.Data.Data >> value2),value1.DataSize);
			}

			return null;
		}

		/// <summary>
		/// 重载“左移”
		/// </summary>
		public static DratedexTypeData operator << (DratedexTypeData value1, int value2)
		{
			if (value1==null)
				throw new ArgumentNullException("value1");
			
			if(value1.Data.GetType()==typeof(long))
			{	
				// The shifted long passes through ExtendSign at the original width. With width 8,
				// 0x40 << 1 gives 0x80, which is stored as -128.
				return new DratedexTypeData((long)value1.Data<<value2,
							value1.DataSize,value1.DataQuality);
				
			}
			else if(value1.Data.GetType()==typeof(UInt64))
			{	
				return new DratedexTypeData((UInt64)value1.Data<<value2,
							value1.DataSize,value1.DataQuality);
				
			}
			else if (value1.Data.GetType()==typeof(double))
			{
					// Mirrors the right shift: 3.0 << 2 gives 12.0.
					return new DratedexTypeData((double)value1.Data * Math.Pow(2, value2),value1.DataQuality);			
			}
			else if(value1.Data.GetType()==typeof(DigitalData))
			{
				return new DratedexTypeData(new DigitalData((uint)(((DigitalData)value1.Data).Data.Data<<value2)),
						value1.DataSize);
			}
			else if (value1.Data.GetType()==typeof(McdData))
			{
				return new DratedexTypeData(new McdData((uint)(((McdData)value1.Data).Status.Data.Data << value2),
						(uint)(((McdData)value1.Data).Change.Data.Data << value2)),value1.DataSize);
			}

			return null;
		}

		/// <summary>
		/// 重载“按位非”
		/// </summary>
		public static DratedexTypeData operator ~ (DratedexTypeData value) 
		{
			if (value==null)
				throw new ArgumentNullException("value");

			// Only integer values can be complemented. For a long, the result is sign-extended at
			// the same width; every other type returns null.
			if(value.Data.GetType()==typeof(long))
				return new DratedexTypeData(~(long)value.Data,value.DataSize,value.DataQuality);
			else if(value.Data.GetType()==typeof(UInt64))
				return new DratedexTypeData(~(UInt64)value.Data,value.DataSize,value.DataQuality);

			return null;
		}

		/// <summary>
		/// 隐式转换
		/// </summary>
		public static implicit operator long (DratedexTypeData value) 
		{
			if (value!=null)
			{
				// A double is truncated toward zero (2.9 gives 2). DigitalData and McdData go
				// through the UInt64 conversion below, so an McdData yields its packed 64-bit
				// word.
				if(value.Data.GetType()==typeof(long))
					return (long)value.Data;
				else if(value.Data.GetType()==typeof(double))
					return (long)(double)value.Data;
				else if(value.Data.GetType()==typeof(UInt64))			
					return (long)(UInt64)value.Data;
				else if (value.Data.GetType()==typeof(DigitalData))
					return (long)(UInt64)value;
				else if (value.Data.GetType()==typeof(McdData))
					return (long)(UInt64)value;
			}

			return 0L;
		}

		/// <summary>
		/// 隐式转换
		/// </summary>
		public static implicit operator UInt64 (DratedexTypeData value) 
		{
			if (value!=null)
			{
				// A long keeps its bit pattern, so -1 becomes UInt64.MaxValue.
				if(value.Data.GetType()==typeof(UInt64))
					return (UInt64)value.Data;
				else if(value.Data.GetType()==typeof(long))
					return (UInt64)(long)value.Data;
				else if(value.Data.GetType()==typeof(double))			
					return (UInt64)(double)value.Data;
				else if(value.Data.GetType()==typeof(DigitalData))
				{
					return (UInt64)((DigitalData)value.Data).Data.Data;
				}
				else if(value.Data.GetType()==typeof(McdData))
				{
					McdData data=(McdData)value.Data;
					// Status fills the low 32 bits and Change the high 32 bits: Status 1 and
					// Change 2 give 0x0000000200000001.
					return (UInt64)(uint)data.Status.Data.Data | ((UInt64)(uint)data.Change.Data.Data)<<32;
				}
			}
			
			return 0UL;
		}

		/// <summary>
		/// 隐式转换
		/// </summary>
		public static implicit operator double (DratedexTypeData value) 
		{
			if (value!=null)
			{
				// Only the numeric primitive types convert; DigitalData, McdData, String and
				// ByteVector all give 0.
				if(value.Data.GetType()==typeof(double))			
					return (double)value.Data;
				else if(value.Data.GetType()==typeof(long))
					return (long)value.Data;
				else if(value.Data.GetType()==typeof(UInt64))
					return (UInt64)value.Data;
			}

			return 0;
		}

		/// <summary>
		/// 隐式转换
		/// </summary>
		public static implicit operator String (DratedexTypeData value) 
		{
			// Any stored type converts through its own ToString, and a null instance gives null
			// rather than an empty string.
			if (value!=null)
				return value.Data.ToString();

			return null;
		}

		/// <summary>
		/// convert DratedexTypeData to ByteVector.
		/// </summary>
		/// <param name="value">DratedexTypeData</param>
		/// <returns>ByteVector</returns>
		public static implicit operator ByteVector(DratedexTypeData value)
		{
			// Returns the stored vector itself only when the value is a ByteVector; any other type
			// gives null.
			if (value!=null && value.Data.GetType()==typeof(ByteVector))
			{
			  return (ByteVector)value.Data; 
			}

			return null;  
		}

		
		/// <summary>
		/// 隐式转换
		/// </summary>
		public static implicit operator bool (DratedexTypeData value) 
		{
			if (value!=null)
			{
				// A value is true when it is nonzero. An McdData is true if either its Status or
				// its Change word is nonzero, and unlisted types give false.
				if(value.Data.GetType()==typeof(long))
					return (long)value.Data!=0L;
				else if(value.Data.GetType()==typeof(double))			
					return (double)value.Data!=0;
				else if(value.Data.GetType()==typeof(UInt64))
					return (UInt64)value.Data!=0UL;
				else if(value.Data.GetType()==typeof(DigitalData))
					return ((DigitalData)value.Data).Data.Data != 0;
				else if(value.Data.GetType()==typeof(McdData))
					return ((McdData)value.Data).Status.Data.Data != 0 ||
						((McdData)value.Data).Change.Data.Data != 0;
			}

			return false;
		}

		/// <summary>
		/// 转换为McdData类型
		/// </summary>
		public static explicit operator McdData (DratedexTypeData value)
		{
			if (value==null)
				throw new ArgumentNullException("value");

			// Integers are split with the low 32 bits going to Status and the high 32 bits to
			// Change. For a long, the arithmetic shift makes the high half of -1 equal to
			// 0xFFFFFFFF. DigitalData fills Status only, and other types give an empty McdData.
			if(value.Data.GetType()==typeof(McdData))
				return (McdData)value.Data;
			else if(value.Data.GetType() == typeof(UInt64))
				return new McdData((UInt32)((UInt64)value.Data),(UInt32)((UInt64)value.Data>>32));
			else if(value.Data.GetType() == typeof(long))
				return new McdData((UInt32)((long)value.Data),(UInt32)((long)value.Data>>32));
			else if(value.Data.GetType()==typeof(DigitalData))
				return new McdData((UInt32)((DigitalData)value.Data).Data.Data,(UInt32)0);

			return new McdData();
		}

		/// <summary>
		/// 转换为DigitalData类型
		/// </summary>
		public static explicit operator DigitalData (DratedexTypeData value)
		{
			if (value==null)
				throw new ArgumentNullException("value");

			// Integers keep only their low 32 bits. An McdData gives up only its Status word, and
			// other types give an empty DigitalData.
			if(value.Data.GetType()==typeof(DigitalData))
				return (DigitalData)value.Data;
			else if(value.Data.GetType() == typeof(UInt64))
				return new DigitalData((UInt32)((UInt64)value.Data));
			else if(value.Data.GetType() == typeof(long))
				return new DigitalData((UInt32)((long)value.Data));
			else if(value.Data.GetType()==typeof(McdData))
				return new DigitalData((uint)((McdData)value.Data).Status.Data.Data);
			return new DigitalData();
		}
		#endregion

		#region 数据操作函数
		/// <summary>
		/// 赋值
		/// </summary>
		public void Assign (UInt64  value)                                     
		{
			// The value keeps its current runtime type, and the new value is converted into that
			// type. The checks are separate ifs, but each assignment preserves the type, so at
			// most one branch applies. A long target is sign-extended: with width 8, assigning 200
			// stores -56.
			if(Data is System.UInt64)
				this.Data=value;

			if(Data is System.Int64)
			{
				this.Data=(long)value;
				ExtendSign();
			}

			if(Data is System.Double)
				this.Data=(double)value;

			if(Data is System.String)
				this.Data=value.ToString();

			if(Data is DigitalData)
				Data=new DigitalData((uint)(value));
			if(Data is McdData)
				Data=new McdData((uint)value,(uint)(value>>32));
		}

		/// <summary>
		/// 赋值
		/// </summary>
		public void Assign (long  value)                                            
		{
			// The type is captured once before any assignment, so the later checks test the
			// original type.
			Type t=Data.GetType();
			if (t==typeof(Int64))
			{
				this.Data=value;
				ExtendSign();
			}

			if (t==typeof(UInt64))
				this.Data=(UInt64)value;

			if (t==typeof(Double))
				this.Data=(Double)value;

			if (t==typeof(String))
				this.Data=value.ToString();

			if (t==typeof(DigitalData))
				Data=new DigitalData((uint)value);

			if	(t==typeof(McdData))
				Data=new McdData((uint)value,(uint)(value>>32));
		}

		/// <summary>
		/// 赋值
		/// </summary>
		public void Assign (double  value)                                         
		{
			// Only numeric and String targets are converted. When a DigitalData, McdData or
			// ByteVector is stored, the call leaves it unchanged. The casts to long and UInt64
			// truncate toward zero.
			if(Data is System.Int64)
			{
				this.Data=(long)value;
				ExtendSign();
			}

			if (Data is System.UInt64)
				this.Data=(UInt64)value;

			if (Data is System.Double)
				this.Data=value;

			if (Data is System.String)
				this.Data=value.ToString();
		}

		/// <summary>
		/// 赋值
		/// </summary>
		public void Assign (String  value)                                         
		{
			if (value==null)
				throw new ArgumentNullException("value");

			// The text is parsed into the current type using the current culture. Bad text throws
			// FormatException, and out-of-range text throws OverflowException. A long result is
			// then sign-extended at DataSize.
			if(Data is System.Int64)
			{
				this.Data=long.Parse(value);
				ExtendSign();
			}

			if(Data is System.UInt64)
				this.Data=UInt64.Parse(value);

			if(Data is System.Double)
				this.Data=Double.Parse(value);

			if(Data is System.String)
				this.Data=value;
				
		}
    
		/// <summary>
		/// 赋值
		/// </summary>
		public void Assign (ByteVector value)
		{
			// The call has an effect only when a ByteVector is already stored. The width is then
			// recomputed from the new byte count, as in the ByteVector constructor.
			if (Data is ByteVector)
			{
				Data=value;
				
				this.DataSize=value.Items.Count*8;
			}
		}
		#endregion

		#region 其他方法

		/// <summary>
		/// Compares the value, the data quality and the timestamp. DataSize and both validity flags
		/// are ignored. Boxed values of different types are unequal even when numerically the same,
		/// so 5L and 5UL are not equal, although CompareTo returns 0 for them.
		/// </summary>
		public override bool Equals(object obj)  
		{
			if(obj==null)
				return false;

			DratedexTypeData p=obj as DratedexTypeData;
			if((object) p == null)
				return false;
     
			// Return true if the fields match:
			if(this.Data == null != (p.Data == null))
				return false;
			if(this.Data != null && p.Data != null && !this.Data.Equals(p.Data))
				return false;
			if(this.DataQuality != p.DataQuality)
				return false;

			// Compare time stamps
			if(this.Timestamp == null != (p.Timestamp == null))
				return false;
			// TimestampType is compared only when both sides have a timestamp. With both
			// timestamps null, differing timestamp types still count as equal.
			if(this.Timestamp != null && p.Timestamp != null)
			{
				if	(!this.Timestamp.Equals(p.Timestamp))
					return false;
				if	(this.TimestampType != p.TimestampType)
					return false;
			}

			return true;
		}

		public override int GetHashCode() 
		{
			// Hashes only the value, which Equals always requires to match, so equal instances
			// share a hash code.
			return Data == null ? 0 : Data.GetHashCode();
		}

		/// <summary>
		/// Sign-extends a long that occupies only the low DataSize bits by copying bit DataSize-1
		/// into all higher bits. With width 16 and value 0x8001, bit 15 is set, so the value
		/// becomes 0xFFFF...8001, which is -32767. Widths of 64 or more, and non-long values, are
		/// left as they are.
		/// </summary>
		private void ExtendSign()
		{
			if(Data.GetType()==typeof(long)&& DataSize<64)
			{
				long sign=((long)Data>>dataSize-1)&1;
				if(sign!=0)
					Data=(long)Data|(~0L<<DataSize);
			}
		}

		/// <summary>
		/// dataQuality有效性检验
		/// </summary>
		public Boolean IsDataQualityValid()
		{
			// Returns the stored flag as is; it does not inspect DataQuality.
			return DataQualityValid;
		}

		/// <summary>
		/// 时间戳有效性检验
		/// </summary>
		public Boolean IsTimestampValid()
		{
			// Checks only that a timestamp is present; TimestampQualityValid is not consulted.
			return Timestamp!=null?true:false;
		}	
		#endregion

		#region Cvrt Static Functions
		/// <summary>
		/// 乘
		/// </summary>
		public static DratedexTypeData Multiply(DratedexTypeData value1,DratedexTypeData value2)
		{
			// Each static helper in this region forwards to the matching operator, so it returns
			// null, throws or truncates in exactly the same cases.
			return value1 * value2;
		}

		/// <summary>
		/// 加
		/// </summary>
		public static DratedexTypeData Add(DratedexTypeData value1,DratedexTypeData value2)
		{
			return value1 + value2;
		}

		/// <summary>
		/// 减
		/// </summary>
		public static DratedexTypeData Subtract(DratedexTypeData value1,DratedexTypeData value2)
		{
			return value1 - value2;
		}

		/// <summary>
		/// 除
		/// </summary>
		public static DratedexTypeData Divide(DratedexTypeData value1,DratedexTypeData value2)
		{
			return value1 / value2;
		}

		/// <summary>
		/// 取模（求余）
		/// </summary>
		public static DratedexTypeData Mod(DratedexTypeData value1,DratedexTypeData value2)
		{
			return value1 % value2;
		}

		/// <summary>
		/// 按位与
		/// </summary>
		public static DratedexTypeData BitwiseAnd(DratedexTypeData value1,DratedexTypeData value2)
		{
			return value1 & value2;
		}

		/// <summary>
		/// 按位或
		/// </summary>
		public static DratedexTypeData BitwiseOr(DratedexTypeData value1,DratedexTypeData value2)
		{
			return value1 | value2;
		}

		/// <summary>
		/// 异或
		/// </summary>
		public static DratedexTypeData Xor(DratedexTypeData value1,DratedexTypeData value2)
		{
			return value1 ^ value2;
		}

		/// <summary>
		/// 右移
		/// </summary>
		public static DratedexTypeData RightShift(DratedexTypeData value1,int shiftCount)
		{
			return value1 >> shiftCount;
		}

		/// <summary>
		/// 左移
		/// </summary>
		public static DratedexTypeData LeftShift(DratedexTypeData value1,int shiftCount)
		{
			return value1 << shiftCount;
		}

		/// <summary>
		/// 按位非
		/// </summary>
		public static DratedexTypeData OnesComplement(DratedexTypeData value)
		{
			return ~value;
		}

		/// <summary>
		/// 转换为整型数
		/// </summary>
		public static long ToValue(DratedexTypeData value) 
		{
			// The conversion helpers go through the implicit and explicit operators above, so
			// unsupported types give 0, false or null as those operators define. The McdData and
			// DigitalData helpers throw on a null argument.
			return (long)value;
		}

		/// <summary>
		/// 转换为无符号整型数
		/// </summary>
		public static UInt64 ToPositive(DratedexTypeData value) 
		{
			return (UInt64)value;
		}

		/// <summary>
		/// 转换为浮点数
		/// </summary>
		public static double ToDouble(DratedexTypeData value) 
		{
			return (double)value;
		}

		/// <summary>
		/// 转换为字符串
		/// </summary>
		public static string ToString(DratedexTypeData value) 
		{
			return (string)value;
		}

		/// <summary>
		/// 转换为布尔型
		/// </summary>
		public static bool ToBoolean(DratedexTypeData value) 
		{
			return (bool)value;
		}

		/// <summary>
		/// 转换为McdData类型
		/// </summary>
		public static McdData ToDratedexMcdData(DratedexTypeData value)
		{
			return (McdData)value;
		}

		/// <summary>
		/// 转换为DigitalData类型
		/// </summary>
		public static DigitalData ToDratedexDigitalData(DratedexTypeData value)
		{
			return (DigitalData)value;
		}
		#endregion

		#region ICloneable 成员

		/// <summary>
		/// Clones DratedexTypeData
		/// </summary>
		/// <returns>New cloned object</returns>
		public object Clone()
		{
			// Goes through the copy constructor, so the value is deep-copied only when it
			// implements ICloneable.
			return new DratedexTypeData(this);
		}
		#endregion
		#region IComparable<DratedexTypeData> Members

		/// <summary>
		/// Orders by the &lt; and &gt; operators, so a pairing they cannot compare, such as two
		/// DigitalData values, gives 0. A null argument throws.
		/// </summary>
		public int CompareTo(DratedexTypeData other)
		{
			if(other==null)
				throw new ArgumentNullException("other");

			if (this>other)
				return 1;
			else if (this<other)
				return -1;
			
			return 0;
		}
		#endregion
	}
	#endregion
}
