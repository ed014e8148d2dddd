/*
 * Groups the DNP3 secure authentication settings so a property grid can show them as one
 * expandable node, through ExpandableObjectConverter, and XmlSerializer can store the persistent
 * ones as XML attributes. The public constructor sets the starting values, and XmlSerializer
 * constructs through it, so any attribute absent from a file keeps those values. Clone goes
 * through the protected copy constructor, which copies every property; because all fields are
 * value types or enums, the copy shares nothing with its source.
 */
namespace BaseData
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using BaseData;
	using BaseData.Dnp;
	
	/// <summary>
	/// Class <c>DnpSecureAuthenticationOptions</c> encapsulates all information needed to configure DNP secure authentication.
	/// </summary>
	[Serializable]
	[System.ComponentModel.TypeConverter(typeof (ExpandableObjectConverter))]
	public class DnpSecureAuthenticationOptions : ICloneable
	{
		/// <summary>
		/// When a DefaultValue matches the constructor's value, XmlSerializer omits the attribute
		/// while the setting is unchanged, and loading a file without the attribute keeps the
		/// constructor's value.
		/// </summary>
		[XmlAttribute]
		[DefaultValue(false)]
		[ProtocolSpecific(new string[] { "DNP3 Serial", "DNP3 LAN/WAN" })]
		[Description("Enable Secure Authentication.")]
		[Category("DNP 3.0 Secure Authentication Options")]
		[DisplayName("Authentication Enabled")]
		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}

		/// <summary>
		/// Held in seconds as entered in the grid; the constructor's 900 matches the DefaultValue,
		/// so 900 is never written to XML.
		/// </summary>
		[XmlAttribute]
		[DefaultValue(900u)]
		[ProtocolSpecific(new string[] { "DNP3 Serial", "DNP3 LAN/WAN" })]
		[Description("Enter the session key change interval in seconds.")]
		[Category("DNP 3.0 Secure Authentication Options")]
		[DisplayName("Session Key Change Interval")]
		public uint SessionKeyInterval
		{
			get
			{
				return sessionKeyInterval;
			}
			set
			{
				sessionKeyInterval = value;
			}
		}

		[XmlAttribute]
		[DefaultValue(1000u)]
		[ProtocolSpecific(new string[] { "DNP3 Serial", "DNP3 LAN/WAN" })]
		[Description("Enter the session key change count.")]
		[Category("DNP 3.0 Secure Authentication Options")]
		[DisplayName("Session Key Change Count")]
		public uint SessionKeyChangeCount
		{
			get
			{
				return sessionKeyChangeCount;
			}
			set
			{
				sessionKeyChangeCount = value;
			}
		}

		/// <summary>
		/// No initializer or constructor assignment sets this field, so it starts false, which
		/// matches the DefaultValue.
		/// </summary>
		[XmlAttribute]
		[DefaultValue(false)]
		[ProtocolSpecific(new string[] { "DNP3 Serial", "DNP3 LAN/WAN" })]
		[DisplayName("Aggressive Mode")]
		[Description("Enable Aggressive Mode.")]
		[Category("DNP 3.0 Secure Authentication Options")]
		public bool AggressiveMode
		{
			get
			{
				return aggressiveMode;
			}
			set
			{
				aggressiveMode = value;
			}
		}

		[XmlAttribute]
		[DefaultValue(2u)]
		[ProtocolSpecific(new string[] { "DNP3 Serial", "DNP3 LAN/WAN" })]
		[DisplayName("Max Error Count")]
		[Description("Enter the maximum error count.")]
		[Category("DNP 3.0 Secure Authentication Options")]
		public uint MaxErrorCount
		{
			get
			{
				return maxErrorCount;
			}
			set
			{
				maxErrorCount = value;
			}
		}

		[XmlAttribute]
		[DefaultValue(1u)]
		[ProtocolSpecific(new string[] { "DNP3 Serial", "DNP3 LAN/WAN" })]
		[DisplayName("User")]
		[Description("Enter the authenticated user number.")]
		[Category("DNP 3.0 Secure Authentication Options")]
		public uint User
		{
			get
			{
				return user;
			}
			set
			{
				user = value;
			}
		}

		[XmlAttribute]
		[DefaultValue(KeyWrapAlgorithm.Aes128)]
		[ProtocolSpecific(new string[] { "DNP3 Serial", "DNP3 LAN/WAN" })]
		[DisplayName("Key Wrap Algorithm")]
		[Description("Select the key wrap algorithm.")]
		[Category("DNP 3.0 Secure Authentication Options")]
		public KeyWrapAlgorithm KeyWrapAlgorithm
		{
			get
			{
				return keyWrapAlgorithm;
			}
			set
			{
				keyWrapAlgorithm = value;
			}
		}

		[XmlAttribute]
		[DefaultValue(HMacAlgorithm.HMacSha1Serial)]
		[ProtocolSpecific(new string[] { "DNP3 Serial", "DNP3 LAN/WAN" })]
		[DisplayName("HMAC Algorithm")]
		[Description("Select the HMAC algorithm.")]
		[Category("DNP 3.0 Secure Authentication Options")]
		public HMacAlgorithm HmacAlgorithm
		{
			get
			{
				return hmacAlgorithm;
			}
			set
			{
				hmacAlgorithm = value;
			}
		}

		/// <summary>
		/// XmlIgnore keeps these four test switches out of saved files, so they return to false on
		/// each load; Browsable(true) still shows them in the grid, and only the copy constructor
		/// carries them over to another instance.
		/// </summary>
		[XmlIgnore]
		[Browsable(true)]
		[Advanced(true)]
		[ProtocolSpecific(new string[] { "DNP3 Serial", "DNP3 LAN/WAN" })]
		[DisplayName("Test: No Key Change")]
		[Description("Test: No Key Change.")]
		[Category("DNP 3.0 Secure Authentication Options")]
		public bool TestNoKeyChange
		{
			get
			{
				return testNoKeyChange;
			}
			set
			{
				testNoKeyChange = value;
			}
		}

		[XmlIgnore]
		[Browsable(true)]
		[Advanced(true)]
		[ProtocolSpecific(new string[] { "DNP3 Serial", "DNP3 LAN/WAN" })]
		[DisplayName("Test: Invalid Key Status")]
		[Description("Test: Invalid Key Status.")]
		[Category("DNP 3.0 Secure Authentication Options")]
		public bool TestInvalidKeyStatus
		{
			get
			{
				return testInvalidKeyStatus;
			}
			set
			{
				testInvalidKeyStatus = value;
			}
		}

		[XmlIgnore]
		[Browsable(true)]
		[Advanced(true)]
		[ProtocolSpecific(new string[] { "DNP3 Serial", "DNP3 LAN/WAN" })]
		[DisplayName("Test: Invalid Challenge")]
		[Description("Test: Invalid Challenge.")]
		[Category("DNP 3.0 Secure Authentication Options")]
		public bool TestInvalidChallenge
		{
			get
			{
				return testInvalidChallenge;
			}
			set
			{
				testInvalidChallenge = value;
			}
		}

		[XmlIgnore]
		[Browsable(true)]
		[Advanced(true)]
		[ProtocolSpecific(new string[] { "DNP3 Serial", "DNP3 LAN/WAN" })]
		[DisplayName("Test: Invalid Aggressive")]
		[Description("Test: Invalid Aggressive Mode Challenge.")]
		[Category("DNP 3.0 Secure Authentication Options")]
		public bool TestInvalidAggressive
		{
			get
			{
				return testInvalidAggressive;
			}
			set
			{
				testInvalidAggressive = value;
			}
		}

		/// <summary>
		/// Only enabled and the test switches are initialized here; the numeric and enum fields start
		/// at their type defaults until the constructor assigns them through the properties.
		/// </summary>
		private bool enabled = false;
		private uint sessionKeyInterval;
		private uint sessionKeyChangeCount;
		private bool aggressiveMode;
		private uint maxErrorCount;
		private uint user;
		private KeyWrapAlgorithm keyWrapAlgorithm;
		private HMacAlgorithm hmacAlgorithm;
		private bool testNoKeyChange = false;
		private bool testInvalidKeyStatus = false;
		private bool testInvalidChallenge = false;
		private bool testInvalidAggressive = false;

		/// <summary>
		/// Constructs DnpSecureAuthenticationOptions with default values;
		/// </summary>
		public DnpSecureAuthenticationOptions()
		{
			// These are the values that a new object, and any attribute missing from loaded XML,
			// end up with; Enabled and AggressiveMode stay false from their field defaults.
			SessionKeyInterval = 900;
			SessionKeyChangeCount = 1000;
			MaxErrorCount = 2;
			User = 1;
			HmacAlgorithm = HMacAlgorithm.HMacSha1Serial;
			KeyWrapAlgorithm = KeyWrapAlgorithm.Aes128;
		}
		
		/// <summary>
		/// Constructs DnpSecureAuthenticationOptions from obj
		/// </summary>
		/// <param name="obj">Object to be copied</param>
		protected DnpSecureAuthenticationOptions(DnpSecureAuthenticationOptions obj)
			: this()
		{
			// Chaining to this() first runs the defaults, which the assignments below then
			// overwrite field by field; a null source is rejected before anything is copied.
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}
			// Every property is copied, including the XmlIgnore test switches; a new field needs
			// its own line here, or Clone will give it the constructor's value instead.
			this.Enabled = obj.Enabled;
			this.SessionKeyInterval = obj.SessionKeyInterval;
			this.SessionKeyChangeCount = obj.SessionKeyChangeCount;
			this.AggressiveMode = obj.AggressiveMode;
			this.MaxErrorCount = obj.MaxErrorCount;
			this.User = obj.User;
			this.KeyWrapAlgorithm = obj.KeyWrapAlgorithm;
			this.HmacAlgorithm = obj.HmacAlgorithm;
			this.TestNoKeyChange = obj.TestNoKeyChange;
			this.TestInvalidKeyStatus = obj.TestInvalidKeyStatus;
			this.TestInvalidChallenge = obj.TestInvalidChallenge;
			this.TestInvalidAggressive = obj.TestInvalidAggressive;
		}
		
		#region ICloneable Members

		public object Clone()
		{
			// Returns object as ICloneable requires, so callers cast the result back to
			// DnpSecureAuthenticationOptions.
			return new DnpSecureAuthenticationOptions(this);
		}

		#endregion
	}
}
