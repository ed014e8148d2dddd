using System;
using System.Xml.Serialization;

namespace BaseData
{
	/// <summary>
	/// A point in time held by messages and point data; a new instance holds the time it was
	/// made. Two instances are equal when they hold the same time.
	/// </summary>
	[Serializable]
	public class DratedexDateTime : ICloneable
	{
		private DateTime value;

		public DratedexDateTime()
			: this(DateTime.Now)
		{
		}

		public DratedexDateTime(DateTime value)
		{
			this.value = value;
		}

		[XmlAttribute]
		public DateTime Value
		{
			get { return this.value; }
			set { this.value = value; }
		}

		public override bool Equals(object obj)
		{
			DratedexDateTime other = obj as DratedexDateTime;
			return other != null && this.value == other.value;
		}

		public override int GetHashCode()
		{
			return this.value.GetHashCode();
		}

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>
	/// A length of time, such as a message's response time, kept in ticks of 100 ns.
	/// </summary>
	[Serializable]
	public class DratedexDateTimeSpan : ICloneable
	{
		private long ticks;

		[XmlAttribute]
		public long Ticks
		{
			get { return this.ticks; }
			set { this.ticks = value; }
		}

		public object Clone()
		{
			return MemberwiseClone();
		}
	}
}
