using System;
using System.ComponentModel;
using System.Xml.Serialization;

using BaseData.Dnp;

namespace BaseData
{
	/// <summary>
	/// DnpRelayControl stores the relay control information for a DNP object.
	/// </summary>
	[Serializable, XmlType(TypeName="RelayCtl")]
	public class DnpRelayControl: ICloneable
	{
		#region Fields
		private APRelayType relayType;
		private byte controlCode;
		private byte count;
		private uint onTime;
		private uint offTime;
		private byte status;
		#endregion

		/// <summary>
		/// The relay type of the target control object
		/// </summary>
		[Description("Relay control object type"), DefaultValue(APRelayType.None), XmlAttribute(AttributeName="Type")]
		public APRelayType RelayType
		{
			set { relayType = value; }
			get { return relayType; }
		}

		/// <summary>
		/// The control code of the control object
		/// </summary>
		[Description("Relay control object control code"), DefaultValue(typeof(byte), "0"), XmlAttribute]
		public byte ControlCode
		{
			set {controlCode = value;}
			get {return controlCode;}
		}

		/// <summary>
		/// The count value of the control object
		/// </summary>
		[Description("Relay control object control count"), DefaultValue(typeof(byte), "0"), XmlAttribute]
		public byte Count
		{
			set {count = value;}
			get{return count;}
		}

		/// <summary>
		/// The on time value of the control object action
		/// </summary>
		[Description("Relay control object control on time"), DefaultValue(typeof(uint), "0"), XmlAttribute]
		public uint OnTime
		{
			set {onTime = value;}
			get {return onTime;}
		}

		/// <summary>
		/// The off time value of the control object action
		/// </summary>
		[Description("Relay control object control off time"), DefaultValue(typeof(uint), "0"), XmlAttribute]
		public uint OffTime
		{
			set {offTime = value;}
			get {return offTime;}
		}

		/// <summary>
		/// Control object operation status (RTU use) 
		/// </summary>
		[Description("Relay control object control status (RTU simulation)"), DefaultValue(typeof(byte), "0"), XmlAttribute]
		public byte Status
		{
			set {status = value;}
			get {return status;}
		}
		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public DnpRelayControl()
		{
			RelayType = APRelayType.None;
		}

		/// <summary>
		/// Constructor that specifies all DNP relay control parameter.
		/// </summary>
		/// <param name="type">Specifie the relay control target object type.</param>
		/// <param name="count">Specifie the control object control count.</param>
		/// <param name="onTime">Specifie the control object control on-time.</param>
		/// <param name="offTime">Specifie the control object control off-time.</param>
		public DnpRelayControl(APRelayType type, byte count, uint onTime, uint offTime)
		{
			RelayType = type;
			Count = count;
			OnTime = onTime;
			OffTime = offTime;
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="obj">An existing object that is to be copied.</param>
		protected DnpRelayControl(DnpRelayControl obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}

			RelayType = obj.RelayType;
			ControlCode = obj.ControlCode;
			Count = obj.Count;
			OnTime = obj.OnTime;
			OffTime = obj.offTime;
			Status = obj.status;
		}
		#endregion

		#region ICloneable Interface Implementation
		/// <summary>
		/// Returns a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of the current instance.</returns>
		public object Clone()
		{
			return new DnpRelayControl(this);
		}
		#endregion
	}
}
