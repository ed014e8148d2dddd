/*
 * Holds one record of DNP authentication data as plain properties: sequence and user numbers, a
 * validity flag, a reason byte, key status, the key wrap and HMAC algorithm choices, and five byte
 * vectors. The byte vectors hold challenge data, the HMAC value, the control and monitor session
 * keys, and the key status object. No property checks or transforms its value. The default
 * constructor gives every byte vector an empty instance and marks the data valid. Clone builds its
 * copy through the protected copy constructor, which clones each byte vector instead of sharing
 * the reference.
 */
using System;
using System.Xml.Serialization;

using BaseData.Dnp;

namespace BaseData
{
	/// <summary>
	/// DNP authentication data.
	/// </summary>
	[Serializable, XmlType(TypeName="Authentication")]
	public class DnpAuthentication: ICloneable
	{
		#region Fields
		private uint sequenceNumber;
		private ushort userNumber;
		private bool authenticationValid;
		private byte reason;
		private UpdateKeyStatus keyStatus;
		private KeyWrapAlgorithm keyWrapAlgorithm;
		private HMacAlgorithm hmacAlgorithm;
		private ByteVector challengeData;
		private ByteVector hmacValue;
		private ByteVector controlSessionKey;
		private ByteVector monitorSessionKey;
		private ByteVector keyStatusObject;
		#endregion

		/// <summary>
		/// Stored and returned as given; nothing here advances or checks it.
		/// </summary>
		public uint SequenceNumber
		{
			set { sequenceNumber = value; }
			get { return sequenceNumber; }
		}

		public ushort UserNumber
		{
			set { userNumber = value; }
			get { return userNumber; }
		}

		public bool AuthenticationValid
		{
			set { authenticationValid = value; }
			get { return authenticationValid; }
		}

		public byte Reason
		{
			set { reason = value; }
			get { return reason; }
		}

		public UpdateKeyStatus KeyStatus
		{
			set { keyStatus = value; }
			get { return keyStatus; }
		}

		public KeyWrapAlgorithm KeyWrapAlgorithm
		{
			set { keyWrapAlgorithm = value; }
			get { return keyWrapAlgorithm; }
		}

		public HMacAlgorithm HmacAlgorithm
		{
			set { hmacAlgorithm = value; }
			get { return hmacAlgorithm; }
		}

		public ByteVector ChallengeData
		{
			set { challengeData = value; }
			get { return challengeData; }
		}

		public ByteVector HmacValue
		{
			set { hmacValue = value; }
			get { return hmacValue; }
		}

		public ByteVector ControlSessionKey
		{
			set { controlSessionKey = value; }
			get { return controlSessionKey; }
		}

		public ByteVector MonitorSessionKey
		{
			set { monitorSessionKey = value; }
			get { return monitorSessionKey; }
		}

		public ByteVector KeyStatusObject
		{
			set { keyStatusObject = value; }
			get { return keyStatusObject; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public DnpAuthentication()
		{
			// Byte vectors start empty, not null, because the copy constructor calls Clone on each
			// one. The number and enum fields keep their zero defaults, while AuthenticationValid
			// starts true.
			ChallengeData = new ByteVector();
			HmacValue = new ByteVector();
			AuthenticationValid = true;
			controlSessionKey = new ByteVector();
			monitorSessionKey = new ByteVector();
			keyStatusObject = new ByteVector();
		}

		/// <summary>
		/// Every byte vector property of obj must be non-null, since each one is cloned; the value
		/// fields are copied as they stand.
		/// </summary>
		protected DnpAuthentication(DnpAuthentication obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}

			SequenceNumber = obj.SequenceNumber;
			UserNumber = obj.UserNumber;
			KeyStatus = obj.KeyStatus;
			KeyWrapAlgorithm = obj.KeyWrapAlgorithm;
			HmacAlgorithm = obj.HmacAlgorithm;
			ChallengeData = (ByteVector)obj.ChallengeData.Clone();
			HmacValue = (ByteVector)obj.HmacValue.Clone();
			AuthenticationValid = obj.AuthenticationValid;
			Reason = obj.Reason;
			controlSessionKey = (ByteVector)obj.ControlSessionKey.Clone();
			monitorSessionKey = (ByteVector)obj.MonitorSessionKey.Clone();
			keyStatusObject = (ByteVector)obj.KeyStatusObject.Clone();
		}

		#region ICloneable Interface Implementation
		/// <summary>
		/// Returns a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of the current instance.</returns>
		public object Clone()
		{
			return new DnpAuthentication(this);
		}
		#endregion
	}
}
