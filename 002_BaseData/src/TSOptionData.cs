/*
 * Bundles the five option objects that describe one slave instance and offers a copy of them. The
 * parameterless constructor creates fresh defaults. The five-argument constructor adopts the
 * caller's objects as they are, while Clone replaces each part with that part's own Clone result.
 * OptionsChanged is raised only when a caller invokes OnRaiseChangedEvent; none of the property
 * setters raise it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using TSOptions = BaseData.TSEntry;

namespace BaseData
{
	/// <summary>
	/// Represents a collection of data that defines the slave instance.
	/// </summary>
	[Serializable()]
	public class TSOptionData : ICloneable
	{
		#region Private	

		private TSOptions options;
		private TSPointInfo pointInfo;
		private TSProtocolDefaults protocolDefaults;
		private PortOptions portOptions;
		private LanOptions lanOptions;

		/// <summary>
		/// Backing delegate for OptionsChanged, null while no handler is attached. Clone does not
		/// carry it over to the copy.
		/// </summary>
		private EventHandler optionsChanged;
		
		#endregion


		#region Public properties

		/// <summary>
		/// Gets or sets the <see cref="TSOptions"/> object.
		/// </summary>
		public TSOptions Options
		{
			get { return options; }
			set { options = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="TSPointInfo"/> object.
		/// </summary>
		public TSPointInfo PointInfo
		{
			get { return pointInfo; }
			set { pointInfo = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="TSProtocolDefaults"/> object.
		/// </summary>
		public TSProtocolDefaults ProtocolDefaults
		{
			get { return protocolDefaults; }
			set { protocolDefaults = value; }
		}

		/// <summary>
		/// Gets or sets the port options <see cref="PortOptions"/>
		/// </summary>
		[XmlIgnore]
		public PortOptions PortOptions
		{
			// XmlSerializer skips this property, so after deserialization it holds the new
			// PortOptions made by the parameterless constructor, not saved values. LanOptions
			// behaves the same way.
			get { return portOptions; }
			set { portOptions = value; }
		}

		/// <summary>
		/// Gets or sets the LAN options <see cref="LanOptions"/>
		/// </summary>
		[XmlIgnore]
		public LanOptions LanOptions
		{
			get { return lanOptions; }
			set { lanOptions = value; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TSOptionData"/> class.
		/// </summary>
		public TSOptionData()
		{
			this.Options = new TSOptions();
			this.PointInfo = new TSPointInfo();
			this.ProtocolDefaults = new TSProtocolDefaults();
			this.PortOptions = new PortOptions();
			// Writing the field instead of the property has the same effect, because the property
			// only stores the value.
			lanOptions = new LanOptions();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TSOptionData"/> class.
		/// </summary>
		/// <param name="options"><see cref="TSOptions"/> to initialize this instance.</param>
		/// <param name="pointInfo"><see cref="TSPointInfo"/> to initialize this instance.</param>
		/// <param name="protocolDefaults"><see cref="TSProtocolDefaults"/> to initialize this instance.</param>
		/// <param name="portOptions"><see cref="PortOptions"/> to initialize this instance.</param>
		/// <param name="lanOptions"><see cref="LanOptions"/> to initialize this instance.</param>
		public TSOptionData(TSOptions options, TSPointInfo pointInfo, TSProtocolDefaults protocolDefaults, 
			PortOptions portOptions, LanOptions lanOptions)
		{
			// The references are stored without copying or null checks, so the caller and this
			// instance share the same option objects. A null part makes a later Clone throw
			// NullReferenceException.
			this.Options = options;
			this.PointInfo = pointInfo;
			this.ProtocolDefaults = protocolDefaults;
			this.portOptions = portOptions;
			this.lanOptions = lanOptions;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TSOptionData"/> class.
		/// </summary>
		/// <param name="obj">Object to initialize this instance.</param>
		protected TSOptionData(TSOptionData obj)
		{
			// Only obj itself is checked. Each of its five parts is replaced by that part's own
			// Clone result rather than shared with the source.
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}

			this.Options = (TSOptions)obj.Options.Clone();
			this.PointInfo = (TSPointInfo)obj.PointInfo.Clone();
			this.ProtocolDefaults = (TSProtocolDefaults)obj.ProtocolDefaults.Clone();
			this.portOptions = (PortOptions)obj.portOptions.Clone();
			this.lanOptions = (LanOptions)obj.lanOptions.Clone();
		}

		#endregion

		/// <summary>
		/// Call to raise <see cref="OptionsChanged"/> event.
		/// </summary>
		public void OnRaiseChangedEvent()
		{
			// A new EventArgs is sent on every call, so handlers learn only that something
			// changed, not which option.
			if (optionsChanged != null)
			{
				optionsChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Indicates that value of one of the options have changed.
		/// </summary>
		public event EventHandler OptionsChanged
		{
			// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
			// cannot drop a handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { optionsChanged += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { optionsChanged -= value; }
		}

		#region ICloneable Members

		/// <summary>
		/// Copies the <see cref="TSOptionData"/> into other instance.
		/// </summary>
		/// <returns>Copied object.</returns>
		public object Clone()
		{
			return new TSOptionData(this);
		}
		#endregion
	}
}
