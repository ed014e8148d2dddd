/*
 * Describes one data exchange: its name, transmit rate in milliseconds, flags, a value list and an
 * ordered list of elements. XmlSerializer saves the attribute-marked settings, and XmlInclude lets
 * it read and write ExchangeIec and ExchangeDnp where a TSExchange is declared. The reference
 * queries walk the elements and recurse into the exchange behind any Link element. ElementSequence
 * splits the elements into runs of equal Direction and SetElementSequence joins such runs back
 * into Items, so the two round-trip, while Clone builds a deep copy through the protected copy
 * constructor.
 */
namespace BaseData
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using BaseData;
	
	/// <summary>
	/// This class define a data exchange.
	/// </summary>
	[Serializable]
	[XmlInclude(typeof (ExchangeIec))]
	[XmlInclude(typeof (ExchangeDnp))]
	[XmlType(TypeName = "Exchange")]
	[DefaultProperty("Name")]
	public class TSExchange : ICloneable
	{
		/// <summary>
		/// Equal to the Frequency DefaultValue of 2000, so a new exchange's rate is omitted from
		/// XML as a default.
		/// </summary>
		private static uint DefaultFrequency = 2000;
		
		private string name;
		private uint frequency;
		private ExchangeControls flag;
		private ExchangeIcon icon;
		private TSExchangeElementCollection items;
		private LongCollection values;
		private bool analyzeRequired;
		private bool displayFlag;
		private bool eventFlag;
		private bool masterSim;
		private bool masterSimulationScheduled;
		private bool rtuSimulation;
		private uint masterCounter;
		private uint sendDelay;
		private uint matchPos;
		
		/// <summary>
		/// Exchange name.
		/// </summary>
		[Description("Exchange name.")]
		[XmlAttribute]
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		/// <summary>
		/// Exchange frequency in milliseconds. This is the rate that the exchange will be transmitted
		/// </summary>
		[Description("Exchange frequency in milliseconds. This is the rate that the exchange will be transmitted")]
		[Browsable(false)]
		[XmlAttribute]
		[DefaultValue(2000u)]
		public uint Frequency
		{
			get
			{
				return frequency;
			}
			set
			{
				frequency = value;
			}
		}

		/// <summary>
		/// Exchange frequency in seconds. This is the rate that the exchange will be transmitted
		/// </summary>
		[Description("Exchange frequency in seconds. This is the rate that the exchange will be transmitted")]
		[XmlIgnore]
		[DisplayName("Frequency")]
		[DefaultValue(2.0)]
		public double Freq
		{
			// Grid view of Frequency in seconds; both accessors work on the same millisecond
			// field. The setter truncates: 2.5 becomes 2500 ms and 0.0015 becomes 1 ms.
			get
			{
				return (frequency/1000.0);
			}
			set
			{
				frequency = (uint) (value*1000);
			}
		}

		/// <summary>
		/// Exchange control characters.
		/// </summary>
		[XmlAttribute("Flag")]
		[DefaultValue(ExchangeControls.None)]
		[Browsable(false)]
		public ExchangeControls Control
		{
			get
			{
				return flag;
			}
			set
			{
				flag = value;
			}
		}

		/// <summary>
		/// Exchange icon.
		/// </summary>
		[Description("Exchange icon.")]
		[XmlAttribute]
		[DefaultValue(ExchangeIcon.Default)]
		public ExchangeIcon Icon
		{
			get
			{
				return icon;
			}
			set
			{
				icon = value;
			}
		}

		/// <summary>
		/// Exchange values.
		/// </summary>
		[Description("Exchange values.")]
		[Category("Exchange Values")]
		[Browsable(false)]
		[XmlIgnore]
		public LongCollection Values
		{
			// Values and Items have no setter, which is why every constructor must create them.
			// XmlSerializer fills Items by adding to the instance the getter returns; Values is
			// saved and loaded through ValuesXml instead.
			get
			{
				return values;
			}
		}

		[XmlArray("Values")]
		[Browsable(false)]
		public int[] ValuesXml
		{
			// XmlSerializer sets an array property as a whole, so loading replaces the placeholders
			// that the derived constructors put into Values instead of appending to them.
			get
			{
				return values.ToArray();
			}
			set
			{
				values.Clear();
				values.AddRange(value);
			}
		}

		/// <summary>
		/// Exchange element item collection.
		/// </summary>
		[Description("Exchange element item collection.")]
		[Category("Exchange Element Items")]
		[Browsable(false)]
		public TSExchangeElementCollection Items
		{
			get
			{
				return items;
			}
		}

		/// <summary>
		/// AnalyzeRequired and the other hidden XmlIgnore properties below hold state that is never
		/// saved but is copied by the copy constructor; a new or loaded exchange starts with
		/// AnalyzeRequired true.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public bool AnalyzeRequired
		{
			get
			{
				return analyzeRequired;
			}
			set
			{
				analyzeRequired = value;
			}
		}

		[Description("Exchange display flag.")]
		[DefaultValue(true)]
		[XmlAttribute]
		[Category("Flags")]
		[ExchangeGui("Display")]
		public bool Display
		{
			get
			{
				return displayFlag;
			}
			set
			{
				displayFlag = value;
			}
		}

		[Description("Exchange transmit flag.")]
		[XmlAttribute]
		[Category("Flags")]
		[DefaultValue(false)]
		[ExchangeGui("Transmit")]
		public bool Transmit
		{
			// Transmit keeps its value in the masterSim field.
			get
			{
				return masterSim;
			}
			set
			{
				masterSim = value;
			}
		}

		/// <summary>
		/// Not saved to XML, unlike Display and Transmit, so it is false after every load.
		/// </summary>
		[Description("Exchange event flag.")]
		[XmlIgnore]
		[Category("Flags")]
		[ExchangeGui("Event")]
		public bool Event
		{
			get
			{
				return eventFlag;
			}
			set
			{
				eventFlag = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool MasterSimulationScheduled
		{
			get
			{
				return masterSimulationScheduled;
			}
			set
			{
				masterSimulationScheduled = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool RtuSimulation
		{
			get
			{
				return rtuSimulation;
			}
			set
			{
				rtuSimulation = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public uint MasterCounter
		{
			get
			{
				return masterCounter;
			}
			set
			{
				masterCounter = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public uint SendDelay
		{
			get
			{
				return sendDelay;
			}
			set
			{
				sendDelay = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public uint MatchPosition
		{
			get
			{
				return matchPos;
			}
			set
			{
				matchPos = value;
			}
		}
		
		/// <summary>
		/// Constructs an empty exchange.
		/// </summary>
		public TSExchange()
		{
			// Loading through XmlSerializer starts from this constructor, so these are the values
			// any omitted attribute keeps; Display starts true to match its DefaultValue.
			this.Name = String.Empty;
			this.Control = ExchangeControls.None;
			this.Icon = ExchangeIcon.Default;
			values = new LongCollection();
			this.Frequency = DefaultFrequency;
			this.items = new TSExchangeElementCollection();
			this.AnalyzeRequired = true;
			this.Display = true;
		}
		
		/// <summary>
		/// Constructs an exchange from arguments.
		/// </summary>
		/// <param name="name">Exchange name</param>
		/// <param name="control">Exchange control characters</param>
		/// <param name="icon">Exchange icon</param>
		/// <param name="valueSize">Size of the exchange value collection</param>
		/// <param name="elements">Sequence of exhance elements to be incorporated in this data exchange</param>
		public TSExchange(string name, ExchangeControls control, ExchangeIcon icon, int valueSize, ListCollection<TSExchangeElementCollection> elements)
			: this()
		{
			this.Name = name;
			this.Control = control;
			this.Icon = icon;
			// Appends valueSize copies of int.MinValue to Values; a size of zero or less leaves
			// Values empty.
			for (int i = 0; i < valueSize; i++)
				Values.Add(int.MinValue);
			// Replaces the empty element list with the flattened runs; a null elements argument
			// throws inside SetElementSequence.
			SetElementSequence(elements);
		}
		
		/// <summary>
		/// Constructs a TSExchange object from data in obj
		/// </summary>
		/// <param name="obj">Object to be copied</param>
		protected TSExchange(TSExchange obj)
		{
			// This constructor doesn't chain to this(), so it must set every field itself,
			// including creating items; any field added later needs a line here too.
			if (obj == null)
				throw new ArgumentNullException("obj");
			this.Name = obj.Name;
			this.Control = obj.Control;
			this.Icon = obj.Icon;
			this.Frequency = obj.Frequency;
			// Values is cloned and each element is replaced by its own Clone result, so the copy's
			// lists are separate collections from the source's.
			this.values = (LongCollection)obj.Values.Clone();
			this.items = new TSExchangeElementCollection();
			foreach (TSExchangeElement element in obj.Items)
				this.items.Add((TSExchangeElement) element.Clone());
			AnalyzeRequired = obj.AnalyzeRequired;
			this.Display = obj.Display;
			this.Event = obj.Event;
			this.Transmit = obj.Transmit;
			this.MasterSimulationScheduled = obj.MasterSimulationScheduled;
			this.RtuSimulation = obj.RtuSimulation;
			this.MasterCounter = obj.MasterCounter;
			this.SendDelay = obj.SendDelay;
			this.MatchPosition = obj.MatchPosition;
		}
		
		/// <summary>
		/// Determines whether the exchange references the SCADA database component.
		/// </summary>
		/// <param name="componentIndex">Index of the component.</param>
		/// <returns>True if the component is referenced, otherwise false</returns>
		public bool IsComponentReferenced(int componentIndex)
		{
			// Returns on the first hit. A Link element is answered by its LinkExchange, recursing
			// through nested links, and a Link with no LinkExchange counts as no reference; any
			// other element answers for itself.
			foreach (TSExchangeElement element in this.Items)
			{
				if (element.ExchangeElementType == ExchangeElementType.Link)
				{
					if (element.LinkExchange != null && element.LinkExchange.IsComponentReferenced(componentIndex))
						return true;
				}
				else if (element.IsComponentReferenced(componentIndex))
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Determines whether the exchange references the SCADA database component and value pair.
		/// </summary>
		/// <param name="valueIndex">Index of the value.</param>
		/// <param name="componentIndex">Index of the component.</param>
		/// <returns>True if the component and the value is referenced, otherwise false</returns>
		public bool IsComponentValue(int valueIndex, int componentIndex)
		{
			// Index 0 is reported as never referenced, without looking at any element;
			// IsComponentPoint does the same for point 0.
			if (valueIndex == 0)
				return false;
			foreach (TSExchangeElement element in this.Items)
			{
				if (element.ExchangeElementType == ExchangeElementType.Link)
				{
					if (element.LinkExchange != null && element.LinkExchange.IsComponentValue(valueIndex, componentIndex))
						return true;
				}
				else if (element.IsComponentValue(valueIndex, componentIndex))
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Determines whether the exchange references the SCADA database component and point pair.
		/// </summary>
		/// <param name="pointIndex">Index of the point.</param>
		/// <param name="componentIndex">Index of the component.</param>
		/// <returns>True if the component and the point is referenced, otherwise false</returns>
		public bool IsComponentPoint(int pointIndex, int componentIndex)
		{
			if (pointIndex == 0)
				return false;
			foreach (TSExchangeElement element in this.Items)
			{
				if (element.ExchangeElementType == ExchangeElementType.Link)
				{
					if (element.LinkExchange != null && element.LinkExchange.IsComponentPoint(pointIndex, componentIndex))
						return true;
				}
				else if (element.IsComponentPoint(pointIndex, componentIndex))
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Generates a sequence list of the element collections in the exchange.
		/// The element collections reference elements will in the same sequence order as the element, but groups
		/// them by their data direction.
		/// </summary>
		/// <returns>List of element collections, one for each run of elements with the same direction</returns>
		public ListCollection<TSExchangeElementCollection> ElementSequence()
		{
			ListCollection<TSExchangeElementCollection> value = new ListCollection<TSExchangeElementCollection>();
			TSExchangeElementCollection item = null;
			// The starting Req value never decides a split, because the null check always opens a
			// group for the first element. Example with directions A, A, B, A: the result holds
			// three collections, with the first two elements, the third, and the fourth.
			Direction lastDirection = Direction.Req;
			foreach (TSExchangeElement element in Items)
			{
				if (item == null || element.Direction != lastDirection)
				{
					// Groups hold the same element objects as Items, not copies, and an empty
					// Items gives an empty list.
					item = new TSExchangeElementCollection();
					value.Add(item);
					lastDirection = element.Direction;
				}
				item.Add(element);
			}
			return value;
		}
		
		/// <summary>
		/// Sets the elements in the exchange using a previosly generated element sequence list.
		/// </summary>
		/// <param name="collection">ListCollection of TSExchangeElementCollection</param>
		public void SetElementSequence(ListCollection<TSExchangeElementCollection> collection)
		{
			// Clearing first doesn't lose the input when it came from ElementSequence, because its
			// groups are separate collections; groups are appended in list order, so passing
			// ElementSequence() back restores the original order.
			Items.Clear();
			foreach (TSExchangeElementCollection col in collection)
			{
				Items.AddRange(col);
			}
		}

		#region ICloneable Members

		public virtual object Clone()
		{
			// Always builds a plain TSExchange, even when called on a derived instance that
			// doesn't override this method.
			return new TSExchange(this);
		}

		#endregion
	}
}
