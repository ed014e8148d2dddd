/*
 * Holds the settings for simulating terminal server IO points: the bit size of each input point
 * type, the limits used by the RTU simulation, two hidden control limits, and the default display
 * format for digital, analog, pulse, MCD and point identifier values. Each property is a plain
 * get/set over its own private field, with attributes for a property grid and for XML
 * serialization as an attribute. The default constructor fills in the display-format defaults, and
 * the copy constructor copies every property one by one. Clone goes through that copy constructor,
 * so all settings carry over to the copy.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Xml.Serialization;
using VisualHint.SmartPropertyGrid;

namespace BaseData
{
    /// <summary>
    /// Terminal Server IO point simulation information.
    /// </summary>
    [Serializable, XmlType(TypeName = "TSPointInfo") ]
    public class TSPointInfo : ICloneable
    {
        #region Data Members

        /// <summary>
        /// Bit sizes per point type, set through PerAnalogInput, PerPulseInput, PerDigitalInput and
        /// PerMcdInput; they start at zero because the default constructor does not touch them.
        /// </summary>
        private uint perAnalogInput;
        private uint perPulseInput;
        private uint perDigitalInput;
        private uint perMcdInput;
        /// <summary>
        /// Wrap value for the RTU simulation's pulse limits; it starts at zero, and the setter
        /// accepts any uint without checking it.
        /// </summary>
        private uint pulseWrap;
        /// <summary>
        /// Analog limits for the RTU simulation; both setters take any int, and nothing in this
        /// class requires analogLow to be below analogHigh.
        /// </summary>
        private int analogHigh;
        private int analogLow;
        /// <summary>
        /// Backing fields for the hidden ControlHigh and ControlLow properties; they start at zero,
        /// which matches their DefaultValue of 0.
        /// </summary>
        private int controlHigh;
        private int controlLow;
        /// <summary>
        /// One default display format per kind of value; the default constructor sets all five, so
        /// none is left at the enum's zero value.
        /// </summary>
        private DisplayFormat displayDefaultDigital;
        private DisplayFormat displayDefaultAnalog;
        private DisplayFormat displayDefaultPulse;
        private DisplayFormat displayDefaultMcd;
        private DisplayFormat displayDefaultId;

        #endregion

        #region [Public Properties]

        /// <summary>
        /// Gets/Sets Analog Input Point Size (in bits).
        /// </summary>
		[Category("Point Size"), Description("Analog Input Point Size (in bits)."), XmlAttribute(), DisplayName("Bits per Analog")]
        public uint PerAnalogInput
		{
            get { return perAnalogInput; }
            set { perAnalogInput = value; }
		}

		/// <summary>
		/// Gets/Sets Pulse Input Point Size (in bits).
		/// </summary>
		[Category("Point Size"), Description("Pulse Input Point Size (in bits)."), XmlAttribute(), DisplayName("Bits per Pulse")]
        public uint PerPulseInput
		{
            get { return perPulseInput; }
            set { perPulseInput = value; }
		}

		/// <summary>
		/// Gets/Sets Digital Input Point Size (in bits).
		/// </summary>
		[Category("Point Size"), Description("Digital Input Point Size (in bits)."), XmlAttribute(), DisplayName("Bits per Digital")]
        public uint PerDigitalInput
		{
            get { return perDigitalInput; }
            set { perDigitalInput = value; }
		}

		/// <summary>
		/// Gets/Sets MCD Input Point Size (in bits).
		/// </summary>
		[Category("Point Size"), Description("MCD Input Point Size (in bits)."), XmlAttribute(), DisplayName("Bits per MCD")]
        public uint PerMcdInput
		{
            get { return perMcdInput; }
            set { perMcdInput = value; }
		}
        
        /// <summary>
		/// Gets/Sets Pulse wrap value to be used for limit simulation.
		/// </summary>
        [Category("RTU Sim Limits"), Description("Enter the pulse wrap value (RTU Simulation)."), XmlAttribute(), DisplayName("Pulse Wrap Value")]
        public uint PulseWrap
        {
            get { return pulseWrap; }
            set { pulseWrap = value; }
        }

        /// <summary>
        /// Gets/Sets Analog high value to be used for limit simulation.
        /// </summary>
        [Category("RTU Sim Limits"), Description("Enter the analog high value (RTU Simulation)."), XmlAttribute(), DisplayName("Analog High Limit")]
        public int AnalogHigh
        {
            get { return analogHigh; }
            set { analogHigh = value; }
        }

		/// <summary>
		/// Gets/Sets Analog low value to be used for limit simulation.
		/// </summary>
        [Category("RTU Sim Limits"), Description("Enter the analog low value (RTU Simulation)."), XmlAttribute(), DisplayName("Analog Low Limit")]
        public int AnalogLow
		{
            get { return analogLow; }
            set { analogLow = value; }
		}

		/// <summary>
		/// Implementation detail.
		/// </summary>
		[DefaultValue(typeof(int), "0"), Browsable(false), XmlAttribute()]
		public int ControlHigh
		{
			// Browsable(false) keeps this out of the property grid, but XmlAttribute still
			// serializes it, and XmlSerializer leaves it out of the output while it equals its
			// DefaultValue of 0.
			get { return controlHigh; }
			set { controlHigh = value; }
		}

		/// <summary>
		/// Implementation detail.
		/// </summary>
		[DefaultValue(typeof(int), "0"), Browsable(false), XmlAttribute()]
		public int ControlLow
		{
			// Handled the same way as ControlHigh: hidden from the grid, serialized as an
			// attribute, and omitted while it is 0.
			get { return controlLow; }
			set { controlLow = value; }
		}

        /// <summary>
		/// Gets/Sets the default display format of digital points.
		/// </summary>
        [Category("Default Display Formats"), Description("Select digital point default display format.."), DisplayName("Digital Display Format"), XmlAttribute()]
        [PropertyValueDisplayedAs(true, DisplayFormat.Default, null, DisplayFormat.Decimal, "Decimal", DisplayFormat.Octal, "Octal", DisplayFormat.Hex, "Hex",
        DisplayFormat.Ascii, "ASCII", DisplayFormat.Percent, null, DisplayFormat.Bcd, null, DisplayFormat.Digital, null, DisplayFormat.Dig1, "One Bit per Point",
        DisplayFormat.Dig2, "Two Bits per Point", DisplayFormat.NotUsed, null, DisplayFormat.Binary, "Binary", DisplayFormat.None, null, DisplayFormat.Tenths, null,
        DisplayFormat.Positive, "Positive", DisplayFormat.VoltsMA, null, DisplayFormat.Float, null)]
        [DefaultValue(typeof(DisplayFormat), "Binary")]
        public DisplayFormat DisplayDefaultDigital
		{
			// The PropertyValueDisplayedAs list pairs each DisplayFormat value with a label or
			// null; for digital points only this list labels Dig1 and Dig2, as one or two bits per
			// point.
			get { return displayDefaultDigital; }
			set { displayDefaultDigital = value; }
		}

        /// <summary>
		/// Gets/Sets the default display format of analog points.
        /// </summary>
        [Category("Default Display Formats"), Description("Select analog point default display format."), DisplayName("Analog Display Format"), XmlAttribute()]
        [PropertyValueDisplayedAs(true, DisplayFormat.Default, null, DisplayFormat.Decimal, "Decimal", DisplayFormat.Octal, "Octal", DisplayFormat.Hex, "Hex",
        DisplayFormat.Ascii, "ASCII", DisplayFormat.Percent, "Percent", DisplayFormat.Bcd, null, DisplayFormat.Digital, null, DisplayFormat.Dig1, null, DisplayFormat.Dig2, null,
        DisplayFormat.NotUsed, null, DisplayFormat.Binary, "Binary", DisplayFormat.None, null, DisplayFormat.Tenths, null, DisplayFormat.Positive, "Positive", DisplayFormat.VoltsMA, "Volts per MA", DisplayFormat.Float, "Float")]
        [DefaultValue(typeof(DisplayFormat), "Decimal")]
        public DisplayFormat DisplayDefaultAnalog
		{
			// Compared with the digital list, the analog list also labels Percent, VoltsMA and
			// Float and leaves Dig1 and Dig2 at null; its DefaultValue is Decimal.
			get { return displayDefaultAnalog; }
			set { displayDefaultAnalog = value; }
		}

        /// <summary>
		/// Gets/Sets the default display format of pulse points.
        /// </summary>
        [Category("Default Display Formats"), Description("Select pulse point default display format."), DisplayName("Pulse Display Format"), XmlAttribute()]
        [PropertyValueDisplayedAs(true, DisplayFormat.Default, null, DisplayFormat.Decimal, "Decimal", DisplayFormat.Octal, "Octal", DisplayFormat.Hex, "Hex",
        DisplayFormat.Ascii, "ASCII", DisplayFormat.Percent, "Percent", DisplayFormat.Bcd, null, DisplayFormat.Digital, null, DisplayFormat.Dig1, null, DisplayFormat.Dig2, null,
        DisplayFormat.NotUsed, null, DisplayFormat.Binary, "Binary", DisplayFormat.None, null, DisplayFormat.Tenths, null, DisplayFormat.Positive, "Positive", DisplayFormat.VoltsMA,
        null, DisplayFormat.Float, "Float")]
        [DefaultValue(typeof(DisplayFormat), "Positive")]
        public DisplayFormat DisplayDefaultPulse
		{
			// The pulse list labels Percent and Float but not VoltsMA, and its DefaultValue is
			// Positive.
			get { return displayDefaultPulse; }
			set { displayDefaultPulse = value; }
		}

		/// <summary>
		/// Gets/Sets the default display format of mcd points.
		/// </summary>
        [Category("Default Display Formats"), Description("Select MCD point default display format."), DisplayName("MCD Display Format"), XmlAttribute()]
        [PropertyValueDisplayedAs(true, DisplayFormat.Default, null, DisplayFormat.Decimal, "Decimal", DisplayFormat.Octal, "Octal", DisplayFormat.Hex, "Hex",
        DisplayFormat.Ascii, "ASCII", DisplayFormat.Percent, null, DisplayFormat.Bcd, null, DisplayFormat.Digital, null, DisplayFormat.Dig1, null, DisplayFormat.Dig2, null,
        DisplayFormat.NotUsed, null, DisplayFormat.Binary, "Binary", DisplayFormat.None, null, DisplayFormat.Tenths, null, DisplayFormat.Positive, "Positive", DisplayFormat.VoltsMA, null,
        DisplayFormat.Float, null)]
        [DefaultValue(typeof(DisplayFormat), "Binary")]
        public DisplayFormat DisplayDefaultMcd
		{
			// The MCD list labels only Decimal, Octal, Hex, ASCII, Binary and Positive; its
			// DefaultValue is Binary, the same as for digital points.
			get { return displayDefaultMcd; }
			set { displayDefaultMcd = value; }
		}

        /// <summary>
		/// Gets/Sets the default display format of point identifications.
        /// </summary>
        [Category("Default Display Formats"), Description("Select point Id default display format."), DisplayName("Point Id Display Format"), XmlAttribute()]
        [PropertyValueDisplayedAs(true, DisplayFormat.Default, null, DisplayFormat.Decimal, "Decimal", DisplayFormat.Octal, "Octal", DisplayFormat.Hex, "Hex",
        DisplayFormat.Ascii, null, DisplayFormat.Percent, null, DisplayFormat.Bcd, null, DisplayFormat.Digital, null, DisplayFormat.Dig1, null, DisplayFormat.Dig2, null,
        DisplayFormat.NotUsed, null, DisplayFormat.Binary, null, DisplayFormat.None, null, DisplayFormat.Tenths, null, DisplayFormat.Positive, "Positive",
        DisplayFormat.VoltsMA, null, DisplayFormat.Float, null)]
        [DefaultValue(typeof(DisplayFormat), "Positive")]
		public DisplayFormat DisplayDefaultId
		{
			// The point identifier list is the shortest, labelling only Decimal, Octal, Hex and
			// Positive, with Positive as its DefaultValue.
			get { return displayDefaultId; }
			set { displayDefaultId = value; }
		}

		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new <see cref="TSPointInfo"/> class.
		/// </summary>
		public TSPointInfo()
		{
			// These five values must stay equal to the DefaultValue attributes on the same
			// properties. XmlSerializer omits a value that equals its DefaultValue, so when the
			// XML is read back the property keeps whatever this constructor set. If the two ever
			// differed, a saved format could come back changed.
			DisplayDefaultDigital = DisplayFormat.Binary;
			DisplayDefaultAnalog = DisplayFormat.Decimal;
			DisplayDefaultPulse = DisplayFormat.Positive;
			DisplayDefaultMcd = DisplayFormat.Binary;
			DisplayDefaultId = DisplayFormat.Positive;
		}

		/// <summary>
		/// Copy constructor for <see cref="TSPointInfo"/> class.
		/// </summary>
		/// <param name="obj"><see cref="TSPointInfo"/> to copy.</param>
		protected TSPointInfo(TSPointInfo obj)
		{
			// A null source fails at once with ArgumentNullException, instead of failing later on
			// the first property read.
			if(obj == null)
				throw new ArgumentNullException("obj");

			// Copies go through the public setters. Every field is a number or an enum, so the new
			// instance shares no state with obj. A field added to the class must also be added to
			// this list, or clones will leave it at its default.
			this.PerAnalogInput = obj.PerAnalogInput;
			this.PerPulseInput = obj.PerPulseInput;
			this.PerDigitalInput = obj.PerDigitalInput;
			this.PerMcdInput = obj.PerMcdInput;
            this.PulseWrap = obj.PulseWrap;
            this.AnalogHigh = obj.AnalogHigh;
            this.AnalogLow = obj.AnalogLow;
			this.ControlHigh = obj.ControlHigh;
			this.ControlLow = obj.ControlLow;
			this.DisplayDefaultDigital = obj.DisplayDefaultDigital;
			this.DisplayDefaultAnalog = obj.DisplayDefaultAnalog;
			this.DisplayDefaultPulse = obj.DisplayDefaultPulse;
			this.DisplayDefaultMcd = obj.DisplayDefaultMcd;
			this.DisplayDefaultId = obj.DisplayDefaultId;
		}

		/// <summary>
		/// Creates a new instance of type <see cref="TSPointInfo"/>.
		/// </summary>
		/// <returns>A <see cref="TSPointInfo"/> type of object.</returns>
		public object Clone()
		{
            // Returns a separate TSPointInfo built by the copy constructor, typed as object to
            // meet ICloneable, so callers cast the result back to TSPointInfo.
            return new TSPointInfo(this);
		}
		#endregion
    }
}
