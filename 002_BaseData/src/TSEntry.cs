/*
 * Holds one entry's settings for serial and LAN communications, message display, capture, event
 * logging and several telemetry protocols as field-backed properties, and no getter or setter
 * contains any logic. Attributes on each property serve two consumers. XmlSerializer writes most
 * values as XML attributes and leaves out any value equal to its DefaultValue. The VisualHint
 * property grid uses them to group, label, hide, edit and validate values. The parameterless
 * constructor assigns starting values and creates the owned objects, and Clone builds a copy
 * through a reflection-driven copy constructor.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Reflection;
using System.Collections;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml.Serialization;
using BaseData.Iec101;
using BaseData.Dnp;
using VisualHint.SmartPropertyGrid;
using BaseData.UITypeEditors;

namespace BaseData
{
    /// <summary>
    /// [Serializable] makes runtime formatters work from the private fields, while XmlSerializer
    /// works from the public properties and the names given in their Xml attributes, so renaming a
    /// field and renaming a property affect different formats.
    /// </summary>
    [Serializable]
    public class TSEntry : ICloneable
    {
        private uint protocolNumber;


        /// <summary>
        /// Browsable(false) hides this from the grid, but it is still written to XML. The
        /// constructor does not assign it, so a new entry starts at 0.
        /// </summary>
        [XmlAttribute]
        [Browsable(false)]
        public uint ProtocolNumber
        {
            get { return protocolNumber; }
            set { protocolNumber = value; }
        }

        private uint forceError;

        /// <summary>
        /// The DefaultValue of 0 matches the unassigned field, so a new entry's value is left out
        /// of XML until something sets it to a nonzero value.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(0U)]
        [Category("Protocol"), Description("Force errors"), DisplayName("Force Errors")]
        [Browsable(false)]
        public uint ForceError
        {
            get { return forceError; }
            set { forceError = value; }
        }
        /// <summary>
        /// Created once by the constructor and exposed without a setter, so every caller works on
        /// that same instance. The copy constructor fills it through CopyCollection instead of
        /// replacing it.
        /// </summary>
        private LongCollection componentData;
        [Browsable(false)]
        public LongCollection ComponentData
        {
            get { return componentData; }
        }

        // communications
        //
        private uint baudRate;

        /// <summary>
        /// The constructor sets 1200 to match DefaultValue. A stored 1200 is therefore omitted from
        /// XML, and on reading, the missing attribute leaves the constructor's 1200 in place.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(1200U), Description("Select or Enter the baud rate."), Category("Communications"), DisplayName("Baud Rate")]
        public uint BaudRate
        {
            get { return baudRate; }
            set { baudRate = value; }
        }
        private uint preMark;

        /// <summary>
        /// The constructor sets 25 and Postmark 8, and both match their DefaultValue attributes, so
        /// only changed mark times reach the XML.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(25U)]
        [Category("Modem"), Description("Time in milliseconds between carrier on and data transmission starts."), DisplayName("Pre-Transmit Mark Time")]
        public uint PreMark
        {
            get { return preMark; }
            set { preMark = value; }
        }
        private uint postmark;

        /// <summary>
        /// The XML attribute is named PostMark while the property is Postmark. The file format
        /// follows AttributeName, so renaming the property keeps existing files readable, but
        /// changing AttributeName does not.
        /// </summary>
        [XmlAttribute(AttributeName = "PostMark")]
        [DefaultValue(8U)]
        [Category("Modem"), Description("Time in milliseconds between end of data transmission and carrier off."), DisplayName("Post-Transmit Mark Time")]
        public uint Postmark
        {
            get { return postmark; }
            set { postmark = value; }
        }
        private uint receiveSquelch;

        /// <summary>
        /// Zero is both the DefaultValue and the unassigned field value, so a fresh entry writes no
        /// ReceiveSquelch attribute.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(0U)]
        [Category("Modem"), Description("Time in milliseconds between carrier on and data reception is enabled."), DisplayName("Receiver Squelch Time")]
        public uint ReceiveSquelch
        {
            get { return receiveSquelch; }
            set { receiveSquelch = value; }
        }
        private CarrierOption carrier;

        /// <summary>
        /// The four strings are the grid's labels for the CarrierOption values. The constructor
        /// assigns Switched, which matches DefaultValue.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(CarrierOption.Switched)]
        [Description("Select Carrier Option."), Category("Communications"), DisplayName("Carrier")]
        [PropertyValueDisplayedAs("Constant", "Switched", "Switched RTU Only", "Switched RS485")]
        public CarrierOption Carrier
        {
            get { return carrier; }
            set { carrier = value; }
        }
        private CableOption cable;

        [XmlAttribute]
        [DefaultValue(CableOption.AToRTU)]
        [PropertyValueDisplayedAs("To RTU", "To Master")]
        [Category("Communications"), Description("Cabeling direction"), DisplayName("Cable Direction")]
        public CableOption Cable
        {
            get { return cable; }
            set { cable = value; }
        }
        private bool nativeAsynch;

        /// <summary>
        /// False is the DefaultValue here and for HalfDuplex and IgnoreNoise, and it is also what
        /// an unassigned bool holds, so these flags appear in XML only when true.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(false)]
        [Category("Communications"), Description("Operate DRATEDEX ports in native asychronous mode."), DisplayName("Native Asynchronous Mode")]
        public bool NativeAsynch
        {
            get { return nativeAsynch; }
            set { nativeAsynch = value; }
        }
        private bool halfDuplex;

        [XmlAttribute]
        [DefaultValue(false)]
        [Category("Communications"), Description("Filiter any received send data in half duplex operations."), DisplayName("Half-Duplex Filitering")]
        public bool HalfDuplex
        {
            get { return halfDuplex; }
            set { halfDuplex = value; }
        }
        private bool ignoreNoise;

        [XmlAttribute]
        [DefaultValue(false)]
        [Category("Communications"), Description("Ignore any received noise data after reception of a message."), DisplayName("Ignore Post-msg Noise")]
        public bool IgnoreNoise
        {
            get { return ignoreNoise; }
            set { ignoreNoise = value; }
        }

        private MarkFavor markFavor;

        [XmlAttribute]
        [DefaultValue(MarkFavor.None)]
        [Category("Modem"), Description("It is not possible to accurately  apply both a pre and a post mark time. If both are specified, then which value is favored."), DisplayName("Pre and Post Mark Timing Preference")]
        public MarkFavor MarkFavor
        {
            get { return markFavor; }
            set { markFavor = value; }
        }

        // LAN Communications
        //
        private string hostName;

        /// <summary>
        /// Edited in the grid through the FolderBrowser UITypeEditor, with BrowseComputers(true)
        /// attached as an extra attribute for that editor.
        /// </summary>
        [XmlAttribute]
        [DefaultValue("")]
        [Category("LAN Communications"), Description("Host name"), DisplayName("Host Name")]
        [Editor(typeof(FolderBrowser), typeof(UITypeEditor))]
        [BrowseComputers(true)]
        public string HostName
        {
            get { return hostName; }
            set { hostName = value; }
        }

        private bool allowSsl;

        /// <summary>
        /// Serialized under the attribute name AllowSSL, which differs in case from the property
        /// name.
        /// </summary>
        [XmlAttribute(AttributeName = "AllowSSL")]
        [DefaultValue(false)]
        [Category("LAN Communications"), Description("Allow Secure Sockets for RTU Simulation."), DisplayName("Allow Secure Sockets")]
        public bool AllowSsl
        {
            get { return allowSsl; }
            set { allowSsl = value; }
        }
        private int connectTimeout;

        /// <summary>
        /// With no XmlAttribute, XmlSerializer writes this public read/write property as a child
        /// element instead of an attribute. A value of 1000 matches both DefaultValue and the
        /// constructor, so it is not written.
        /// </summary>
        [DefaultValue(1000)]
        [Category("LAN Communications"), Description("Connect timeout in milliseconds."), DisplayName("Connect Timeout")]
        public int ConnectTimeout
        {
            get { return connectTimeout; }
            set { connectTimeout = value; }
        }

        // LAN Monitor
        //
        private string masterFilter;

        /// <summary>
        /// Hidden from the grid by Browsable(false), yet it carries the same editor attributes as
        /// HostName. SlaveFilter below repeats this attribute set.
        /// </summary>
        [XmlAttribute]
        [DefaultValue("")]
        [Category("LAN Monitor"), Description("Master Filter"), DisplayName("Master Filter")]
        [Browsable(false)]
        [Advanced(true)]
        [Editor(typeof(FolderBrowser), typeof(UITypeEditor))]
        [BrowseComputers(true)]
        public string MasterFilter
        {
            get { return masterFilter; }
            set { masterFilter = value; }
        }

        private string slaveFilter;

        [XmlAttribute]
        [DefaultValue("")]
        [Category("LAN Monitor"), Description("Slave Filter"), DisplayName("Slave Filter")]
        [Browsable(false)]
        [Advanced(true)]
        [Editor(typeof(FolderBrowser), typeof(UITypeEditor))]
        [BrowseComputers(true)]
        public string SlaveFilter
        {
            get { return slaveFilter; }
            set { slaveFilter = value; }
        }
        private uint bufferSize;

        /// <summary>
        /// The constructor sets 128 here and 4 for NumberBuffers. Both are hidden from the grid and
        /// match their DefaultValue attributes.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(128U)]
        [Category("LAN Monitor"), Description("BufferSize (KB)"), DisplayName("Buffer Size")]
        [Browsable(false)]
        [Advanced(true)]
        public uint BufferSize
        {
            get { return bufferSize; }
            set { bufferSize = value; }
        }
        private uint numberBuffers;

        [XmlAttribute]
        [DefaultValue(4U)]
        [Category("LAN Monitor"), Description("Number of Buffers"), DisplayName("Number Buffers")]
        [Browsable(false)]
        [Advanced(true)]
        public uint NumberBuffers
        {
            get { return numberBuffers; }
            set { numberBuffers = value; }
        }

        // Date and time stamp
        //
        private int year;

        /// <summary>
        /// Year and the six date-time properties after it all start at -1 through the chained
        /// assignment in the constructor. Because -1 is also each DefaultValue, any part left at -1
        /// is omitted from XML.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(-1)]
        [Category("Date - Time"), Description("Year"), DisplayName("Year")]
        [Browsable(false)]
        public int Year
        {
            get { return year; }
            set { year = value; }
        }
        private int month;

        [XmlAttribute]
        [DefaultValue(-1)]
        [Category("Date - Time"), Description("Month"), DisplayName("Month")]
        [Browsable(false)]
        public int Month
        {
            get { return month; }
            set { month = value; }
        }
        private int day;

        [XmlAttribute]
        [DefaultValue(-1)]
        [Category("Date - Time"), Description("Day"), DisplayName("Day")]
        [Browsable(false)]
        public int Day
        {
            get { return day; }
            set { day = value; }
        }
        private int hour;

        [XmlAttribute]
        [DefaultValue(-1)]
        [Category("Date - Time"), Description("Hour"), DisplayName("Hour")]
        [Browsable(false)]
        public int Hour
        {
            get { return hour; }
            set { hour = value; }
        }
        private int minute;

        [XmlAttribute]
        [DefaultValue(-1)]
        [Category("Date - Time"), Description("Minute"), DisplayName("Minute")]
        [Browsable(false)]
        public int Minute
        {
            get { return minute; }
            set { minute = value; }
        }
        private int seconds;

        [XmlAttribute]
        [DefaultValue(-1)]
        [Category("Date - Time"), Description("Seconds"), DisplayName("Seconds")]
        [Browsable(false)]
        public int Seconds
        {
            get { return seconds; }
            set { seconds = value; }
        }
        private int milliseconds;

        [XmlAttribute]
        [DefaultValue(-1)]
        [Category("Date - Time"), Description("Milliseconds"), DisplayName("Milliseconds")]
        [Browsable(false)]
        public int Milliseconds
        {
            get { return milliseconds; }
            set { milliseconds = value; }
        }

        // Delays
        //
        private uint interDelay;

        /// <summary>
        /// Both delay properties are hidden from the grid. Their zero defaults come from the
        /// unassigned fields, not from the constructor.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(0U)]
        [Category("Delays"), Description("Time in seconds between the transmission of one message to the next."), DisplayName("Inter-Message Delay")]
        [Browsable(false)]
        [Advanced(true)]
        public uint InterDelay
        {
            get { return interDelay; }
            set { interDelay = value; }
        }
        private uint intraDelay;

        [XmlAttribute]
        [DefaultValue(0U)]
        [Category("Delays"), Description("Time in seconds between the transmission of one message sequence to the next message of a sequence. For example, between a select and an operate."), DisplayName("Intra-Message Delay")]
        [Browsable(false)]
        [Advanced(true)]
        public uint IntraDelay
        {
            get { return intraDelay; }
            set { intraDelay = value; }
        }
        private uint responseTimeout;

        /// <summary>
        /// The constructor sets 2000 to match DefaultValue. Nothing in this class converts or
        /// checks the unit.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(2000U)]
        [Category("Delays"), Description("Time in seconds between a request an expected response."), DisplayName("Response Timeout")]
        public uint ResponseTimeout
        {
            get { return responseTimeout; }
            set { responseTimeout = value; }
        }

        // Message Display Options
        //
        private bool displayResponseTime;

        /// <summary>
        /// Together with DisplayMSTime and DisplayEnabledExchanges, these display flags default to
        /// false and are written to XML only when set.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(false)]
        [Category("Message Display"), Description("Display RTU response time."), DisplayName("Response Time")]
        public bool DisplayResponseTime
        {
            get { return displayResponseTime; }
            set { displayResponseTime = value; }
        }
        private bool displayMSTime;

        [XmlAttribute]
        [DefaultValue(false)]
        [Category("Message Display"), Description("Display message timestamps with millisecond accuracy."), DisplayName("Millisecond Times")]
        public bool DisplayMSTime
        {
            get { return displayMSTime; }
            set { displayMSTime = value; }
        }
        private bool displayEnabledExchanges;

        [XmlAttribute]
        [DefaultValue(false)]
        [Category("Message Display"), Description("Display enabled exchanges only."), DisplayName("Enabled Exchanges Only")]
        public bool DisplayEnabledExchanges
        {
            get { return displayEnabledExchanges; }
            set { displayEnabledExchanges = value; }
        }
        private DisplayFormat rawFormat;

        /// <summary>
        /// The leading true selects the value/label pair form: each DisplayFormat member is listed,
        /// followed by either a custom label string or null. Adding an enum member means adding a
        /// pair here to keep the list complete. The constructor sets Hex to match DefaultValue.
        /// </summary>
        [XmlAttribute]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAsAttribute(true, DisplayFormat.Default, null,
            DisplayFormat.Decimal, null, DisplayFormat.Octal, "Octal", DisplayFormat.Hex, "Hex",
            DisplayFormat.Ascii, "ASCII", DisplayFormat.Percent, null, DisplayFormat.Bcd, null,
            DisplayFormat.Digital, null, DisplayFormat.Dig1, null, DisplayFormat.Dig2, null,
            DisplayFormat.NotUsed, null, DisplayFormat.Binary, "Binary", DisplayFormat.None, null,
            DisplayFormat.Tenths, null, DisplayFormat.Positive, "Positive", DisplayFormat.VoltsMA, null,
            DisplayFormat.Float, null
            )]
        [DefaultValue(DisplayFormat.Hex)]
        [Category("Message Display"), Description("Select the raw data display format."), DisplayName("Raw Data Format")]
        public DisplayFormat RawFormat
        {
            get { return rawFormat; }
            set { rawFormat = value; }
        }
        private AnalogEUType rawDisplayType;

        [XmlAttribute]
        [DefaultValue(AnalogEUType.Volts)]
        [Category("Message Display"), Description("Select the analog EU display units."), DisplayName("Analog EU Type")]
        public AnalogEUType RawDisplayType
        {
            get { return rawDisplayType; }
            set { rawDisplayType = value; }
        }
        private uint rawDisplayHigh;

        /// <summary>
        /// The constructor sets 1 to match DefaultValue.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(1U)]
        [Category("Message Display"), Description("Enter the analog EU highest value."), DisplayName("Analog EU Highest Value")]
        public uint RawDisplayHigh
        {
            get { return rawDisplayHigh; }
            set { rawDisplayHigh = value; }
        }
        private double deadBand;

        /// <summary>
        /// Stored under the XML name Deadband. This double property is separate from the int
        /// AnalogDeadBand further down, which uses the XML name AnalogDeadband. The two names
        /// differ only by one letter's case, so they must not be confused when editing files.
        /// </summary>
        [XmlAttribute(AttributeName = "Deadband")]
        [DefaultValue(0.0)]
        [Category("Point List Options"), Description("Enter the analog event deadband."), DisplayName("Analog Event Deadband")]
        public double DeadBand
        {
            get { return deadBand; }
            set { deadBand = value; }
        }
        private uint highlightTime;

        /// <summary>
        /// Stored under the XML name HiliteTime. The constructor sets 5 to match DefaultValue.
        /// </summary>
        [XmlAttribute(AttributeName = "HiliteTime")]
        [DefaultValue(5U)]
        [Category("Point List Options"), Description("Event hilite time (MSec)"), DisplayName("Highlight Time")]
        public uint HighlightTime
        {
            get { return highlightTime; }
            set { highlightTime = value; }
        }

        // Capture
        //
        private bool resetOnStart;

        /// <summary>
        /// This and EchoControls are the two bools the constructor sets to true. Because
        /// DefaultValue is true, only a false value is written to XML.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(true)]
        [Category("Capture Options"), Description("Reset capture on start"), DisplayName("Reset on Start")]
        public bool ResetOnStart
        {
            get { return resetOnStart; }
            set { resetOnStart = value; }
        }
        private string captureName;

        /// <summary>
        /// Hidden from the grid, so only code or XML sets it. A new entry leaves it unassigned.
        /// </summary>
        [XmlAttribute]
        [DefaultValue("")]
        [Category("Capture Options"), Description("Active capture"), DisplayName("Capture Name")]
        [Browsable(false)]
        public string CaptureName
        {
            get { return captureName; }
            set { captureName = value; }
        }

        // Line analyzer
        uint lineAnalyzerDuration;

        /// <summary>
        /// The constructor sets 2000 to match DefaultValue.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(2000U)]
        [Category("Line Analyzer Options"), Description("Line analyzer duration"), DisplayName("Line Analyzer Duration")]
        public uint LineAnalyzerDuration
        {
            get { return lineAnalyzerDuration; }
            set { lineAnalyzerDuration = value; }
        }

        // Events options
        //
        private EventOptions pointValueEvent;

        /// <summary>
        /// This and the next two EventOptions properties share FlagEnumUIEditor as their grid
        /// editor and default to EventOptions.None.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(EventOptions.None)]
        [Category("Event Options"), Description("Select point value event options."), DisplayName("Point Value Events")]
        [Editor(typeof(FlagEnumUIEditor), typeof(UITypeEditor))]
        public EventOptions PointValueEvent
        {
            get { return pointValueEvent; }
            set { pointValueEvent = value; }
        }
        private EventOptions commErrorEvent;

        [XmlAttribute]
        [DefaultValue(EventOptions.None)]
        [Category("Event Options"), Description("Select communications error event options."), DisplayName("Communications Error Events")]
        [Editor(typeof(FlagEnumUIEditor), typeof(UITypeEditor))]
        public EventOptions CommErrorEvent
        {
            get { return commErrorEvent; }
            set { commErrorEvent = value; }
        }
        private EventOptions exchangeEvent;

        [XmlAttribute]
        [DefaultValue(EventOptions.None)]
        [Category("Event Options"), Description("Select exchange event options."), DisplayName("Exchange Events")]
        [Editor(typeof(FlagEnumUIEditor), typeof(UITypeEditor))]
        public EventOptions ExchangeEvent
        {
            get { return exchangeEvent; }
            set { exchangeEvent = value; }
        }
        private bool stopOnDisplayEvent;

        /// <summary>
        /// Defaults to false, so it is written to XML only when enabled.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(false)]
        [Category("Event Options"), Description("Stop communications on a display event."), DisplayName("Stop on Display Event")]
        public bool StopOnDisplayEvent
        {
            get { return stopOnDisplayEvent; }
            set { stopOnDisplayEvent = value; }
        }

        private string logFileName;

        /// <summary>
        /// The constructor sets EventLog.txt to match DefaultValue. FileNameEditor shows a file
        /// dialog using the filter string from FileDialogFilter.
        /// </summary>
        [XmlAttribute]
        [DefaultValue("EventLog.txt")]
        [Category("Event Options"), Description("Browse or enter log file name."), DisplayName("Log File Name")]
        [FileDialogFilter("Text files (*.txt)|*.txt|All files (*.*)|*.*")]
        [Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
        public string LogFileName
        {
            get { return logFileName; }
            set { logFileName = value; }
        }
        private uint logFileMaxSize;

        /// <summary>
        /// 0x100000 is 1,048,576. The constructor uses the same literal, so an unchanged size is
        /// not written to XML.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(0x100000U)]
        [Category("Event Options"), Description("Enter log file maximum size."), DisplayName("Log File Size")]
        public uint LogFileMaxSize
        {
            get { return logFileMaxSize; }
            set { logFileMaxSize = value; }
        }
        private int analogDeadBand;

        /// <summary>
        /// An int property stored under the XML name AnalogDeadband. It is separate from the double
        /// DeadBand above, which uses Deadband.
        /// </summary>
        [XmlAttribute(AttributeName = "AnalogDeadband")]
        [DefaultValue(0)]
        [Category("Event Options"), Description("Analog event deadband"), DisplayName("Analog Deadband")]
        public int AnalogDeadBand
        {
            get { return analogDeadBand; }
            set { analogDeadBand = value; }
        }

        // Query Options
        //
        QueryCollection queries;
        /// <summary>
        /// Protocol specific properties
        /// </summary>
        [XmlElement("Query")]
        [Browsable(false)]
        public QueryCollection Queries
        {
            // With no setter, both the copy constructor and deserialization work on the collection
            // the constructor created instead of replacing it. XmlElement("Query") writes each
            // item as a repeated Query element directly under the entry, with no wrapper element.
            get { return queries; }
        }

        // DNP3
        //
        Dnp.Indications indications;

        /// <summary>
        /// ProtocolSpecific tags this as belonging to the two DNP3 variants. The value is edited
        /// with FlagEnumUIEditor. The constructor does not assign it.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(0)]
        [Category("DNP3 Options"), ProtocolSpecific("DNP3 Serial", "DNP3 LAN/WAN")]
        [Description("Select internal indications for RTU simulation."), DisplayName("Internal Indications"), Browsable(false)]
        [Editor(typeof(FlagEnumUIEditor), typeof(UITypeEditor))]
        public Dnp.Indications Indications
        {
            get { return indications; }
            set { indications = value; }
        }
        bool echoControls;

        /// <summary>
        /// The constructor sets true to match DefaultValue, so only a false value appears in XML.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(true)]
        [Category("DNP3 Options"), ProtocolSpecific("DNP3 Serial", "DNP3 LAN/WAN")]
        [Description("Enable echo controls for RTU simulation."), DisplayName("Echo Controls"), Browsable(false)]
        public bool EchoControls
        {
            get { return echoControls; }
            set { echoControls = value; }
        }
        private bool unsolicited;

        [XmlAttribute]
        [DefaultValue(false)]
        [Category("DNP3 Options"), ProtocolSpecific("DNP3 Serial", "DNP3 LAN/WAN")]
        [Description("Enable unsolicited messages for RTU simulation."), DisplayName("Enable Unsolicited"), Browsable(false)]
        public bool Unsolicited
        {
            get { return unsolicited; }
            set { unsolicited = value; }
        }
        bool dualEndPoint;

        /// <summary>
        /// Unlike the other DNP3 options, only DNP3 LAN/WAN is named in its ProtocolSpecific list.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(false)]
        [Category("DNP3 Options"), ProtocolSpecific("DNP3 LAN/WAN")]
        [Description("Enable dual end points (listens and connects)."), DisplayName("Dual End Point"), Browsable(false)]
        public bool DualEndPoint
        {
            get { return dualEndPoint; }
            set { dualEndPoint = value; }
        }
        uint sourceAddress;

        /// <summary>
        /// Stored under the XML name SrcAddress.
        /// </summary>
        [XmlAttribute(AttributeName = "SrcAddress")]
        [DefaultValue(0U)]
        [Category("DNP3 Options"), ProtocolSpecific("DNP3 Serial", "DNP3 LAN/WAN")]
        [Description("Source Address"), DisplayName("Source Address"), Browsable(false)]
        public uint SourceAddress
        {
            get { return sourceAddress; }
            set { sourceAddress = value; }
        }
        private uint aPFragmentSize;

        /// <summary>
        /// The constructor sets 2048 to match DefaultValue.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(2048U)]
        [Category("DNP3 Options"), ProtocolSpecific("DNP3 Serial", "DNP3 LAN/WAN")]
        [Description("Enter the application fragment size."), DisplayName("Application Fragment Size"), Browsable(false)]
        public uint APFragmentSize
        {
            get { return aPFragmentSize; }
            set { aPFragmentSize = value; }
        }
        private bool timeBase;

        /// <summary>
        /// A bool displayed in the grid with the labels UTC and Local Time instead of True/False.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(false)]
        [Category("DNP3 Options"), ProtocolSpecific("DNP3 Serial", "DNP3 LAN/WAN")]
        [Description("Select the time base."), DisplayName("Time Base"), Browsable(false)]
        [PropertyValueDisplayedAs("UTC", "Local Time")]
        public bool TimeBase
        {
            get { return timeBase; }
            set { timeBase = value; }
        }
        private DnpSecureAuthenticationOptions authenticationOptions;

        /// <summary>
        /// It has no Xml attribute, so it is serialized as a child element. The constructor always
        /// creates an instance, so a new entry never starts with null here. The copy constructor
        /// clones it only if its type implements ICloneable; otherwise the source's reference is
        /// shared.
        /// </summary>
        [Category("DNP3 Options"), ProtocolSpecific("DNP3 Serial", "DNP3 LAN/WAN")]
        [Description("DNP 3.0 Secure Authentication Options."), DisplayName("Authentication Options"), Browsable(false)]
        public DnpSecureAuthenticationOptions AuthenticationOptions
        {
            get { return authenticationOptions; }
            set { authenticationOptions = value; }
        }

        // IEC101
        //
        int dLAddressSize;

        /// <summary>
        /// PropertyValidatorMinMax limits grid input to 0..2, and editupdown gives it a spin
        /// editor. The setter itself accepts any int, so values from code or XML are not
        /// range-checked. The constructor sets 1.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(1)]
        [Category("IEC 101 Interoperability Options"), ProtocolSpecific("IEC 60870-5-101")]
        [Description("Data Link Address Field Size"), DisplayName("DL Address Size"), Browsable(false)]
        [PropertyValidator(typeof(PropertyValidatorMinMax), 0, 2)]
        [PropertyFeel("editupdown")]
        public int DLAddressSize
        {
            get { return dLAddressSize; }
            set { dLAddressSize = value; }
        }
        int apCotSize;

        /// <summary>
        /// The grid range is 1..2 and the default is 1. The constructor assigns the field apCotSize
        /// directly instead of going through this property, which has the same effect because the
        /// setter only stores the value.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(1)]
        [Category("IEC 101 Interoperability Options"), ProtocolSpecific("IEC 60870-5-101")]
        [Description("Cause of Transmission Field Size"), DisplayName("Cause of Transmission Size"), Browsable(false)]
        [PropertyValidator(typeof(PropertyValidatorMinMax), 1, 2)]
        [PropertyFeel("editupdown")]
        public int APCotSize
        {
            get { return apCotSize; }
            set { apCotSize = value; }
        }
        int apCoaSize;

        /// <summary>
        /// The grid range is 1..2 and the constructor sets 2, which is inside that range and
        /// matches DefaultValue.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(2)]
        [Category("IEC 101 Interoperability Options"), ProtocolSpecific("IEC 60870-5-101")]
        [Description("Common Address Field Size"), DisplayName("Common Address Size"), Browsable(false)]
        [PropertyValidator(typeof(PropertyValidatorMinMax), 1, 2)]
        [PropertyFeel("editupdown")]
        public int APCoaSize
        {
            get { return apCoaSize; }
            set { apCoaSize = value; }
        }
        int apIoaSize;

        /// <summary>
        /// The grid range is 1..3 and the constructor sets 2. As with the other sizes, the range
        /// holds only for grid edits.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(2)]
        [Category("IEC 101 Interoperability Options"), ProtocolSpecific("IEC 60870-5-101")]
        [Description("Object Address Field Size"), DisplayName("Object Address Size"), Browsable(false)]
        [PropertyValidator(typeof(PropertyValidatorMinMax), 1, 3)]
        [PropertyFeel("editupdown")]
        public int APIoaSize
        {
            get { return apIoaSize; }
            set { apIoaSize = value; }
        }
        private bool balanced;

        /// <summary>
        /// A bool displayed with the labels Balanced and Unbalanced. Defaults to false.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(false)]
        [Category("IEC 101 Options"), ProtocolSpecific("IEC 60870-5-101")]
        [Description("Select balanced or unbalanced mode."), DisplayName("Balanced/Unbalanced Mode"), Browsable(false)]
        [PropertyValueDisplayedAs("Balanced", "Unbalanced")]
        public bool Balanced
        {
            get { return balanced; }
            set { balanced = value; }
        }
        private PointFormat dLAddressFormat;

        /// <summary>
        /// Uses the pair form of PropertyValueDisplayedAs, with custom labels given only for
        /// Unstructured and 8.8 and null for the other three PointFormat members. APCoaFormat below
        /// repeats the same list.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(PointFormat.Unstructured)]
        [Category("IEC Format Options"), ProtocolSpecific("IEC 60870-5-101")]
        [Description("DL Address Format"), DisplayName("DL Address Format"), Browsable(false)]
        [PropertyValueDisplayedAs(true, PointFormat.Unstructured, "Unstructured",
            PointFormat.Format_8_8, "8.8", PointFormat.Format_8_8_8, null,
            PointFormat.Format_16_8, null, PointFormat.Format_8_16, null)]
        public PointFormat DLAddressFormat
        {
            get { return dLAddressFormat; }
            set { dLAddressFormat = value; }
        }
        private PointFormat apCoaFormat;

        [XmlAttribute]
        [DefaultValue(PointFormat.Unstructured)]
        [Category("IEC Format Options"), ProtocolSpecific("IEC 60870-5-101")]
        [Description("Common Address Format"), DisplayName("Common Address Format"), Browsable(false)]
        [PropertyValueDisplayedAs(true, PointFormat.Unstructured, "Unstructured",
            PointFormat.Format_8_8, "8.8", PointFormat.Format_8_8_8, null,
            PointFormat.Format_16_8, null, PointFormat.Format_8_16, null)]
        public PointFormat APCoaFormat
        {
            get { return apCoaFormat; }
            set { apCoaFormat = value; }
        }
        private PointFormat apIoaFormat;

        /// <summary>
        /// The only format property tagged for both IEC 101 and 104. It uses a plain list of five
        /// labels instead of value/label pairs.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(PointFormat.Unstructured)]
        [Category("IEC Format Options"), ProtocolSpecific("IEC 60870-5-101", "IEC 60870-5-104")]
        [Description("Object Address Format"), DisplayName("Object Address Format"), Browsable(false)]
        [PropertyValueDisplayedAs("Unstructured", "8.8", "8.8.8", "16.8", "8.16")]
        public PointFormat APIoaFormat
        {
            get { return apIoaFormat; }
            set { apIoaFormat = value; }
        }
        int classScanPeriod;

        /// <summary>
        /// The constructor sets 1000 to match DefaultValue.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(1000)]
        [Category("IEC Unbalanced Mode Options"), ProtocolSpecific("IEC 60870-5-101")]
        [Description("Enter the class scan period in MSecs."), DisplayName("Class Scan Period"), Browsable(false)]
        public int ClassScanPeriod
        {
            get { return classScanPeriod; }
            set { classScanPeriod = value; }
        }
        private bool direction;

        /// <summary>
        /// A bool displayed with the labels A-&gt;B and B-&gt;A. Defaults to false.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(false)]
        [Category("IEC 101 Balanced Mode Options"), ProtocolSpecific("IEC 60870-5-101")]
        [Description("Select controlling station direction, A to B or B to A (Balanced Mode)."), DisplayName("Controlling Station Direction"), Browsable(false)]
        [PropertyValueDisplayedAs("A->B", "B->A")]
        public bool Direction
        {
            get { return direction; }
            set { direction = value; }
        }
        private bool shortAck;

        /// <summary>
        /// This and ShortAckClassResponse default to false and are written only when enabled.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(false)]
        [Category("IEC Unbalanced Mode Options"), ProtocolSpecific("IEC 60870-5-101")]
        [Description("Use short acknowledge."), DisplayName("Short Ack"), Browsable(false)]
        public bool ShortAck
        {
            get { return shortAck; }
            set { shortAck = value; }
        }
        private bool shortAckClassResponse;

        [XmlAttribute]
        [DefaultValue(false)]
        [Category("IEC Unbalanced Mode Options"), ProtocolSpecific("IEC 60870-5-101")]
        [Description("Use short acknowledge in lieu of class no data responses"), DisplayName("Short Ack Class Response"), Browsable(false)]
        public bool ShortAckClassResponse
        {
            get { return shortAckClassResponse; }
            set { shortAckClassResponse = value; }
        }

        // IEC 104
        int t1;

        /// <summary>
        /// The constructor defaults of T1 15, T2 10 and T3 30 satisfy the ordering stated in the T2
        /// and T3 descriptions, 10 &lt; 15 &lt; 30. No setter enforces this ordering, so changing
        /// one default or value can break it unnoticed.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(15)]
        [Category("IEC 104 Options"), ProtocolSpecific("IEC 60870-5-104")]
        [Description("Enter time out of send or test APDUs."), DisplayName("Send APDUs (t1)"), Browsable(false)]
        public int T1
        {
            get { return t1; }
            set { t1 = value; }
        }
        int t2;

        [XmlAttribute]
        [DefaultValue(10)]
        [Category("IEC 104 Options"), ProtocolSpecific("IEC 60870-5-104")]
        [Description("Enter time out for acknowledges in case of no data messages t2 < t1."), DisplayName("Ack no Data (t2)"), Browsable(false)]
        public int T2
        {
            get { return t2; }
            set { t2 = value; }
        }
        int t3;

        [XmlAttribute]
        [DefaultValue(30)]
        [Category("IEC 104 Options"), ProtocolSpecific("IEC 60870-5-104")]
        [Description("Enter time out for sending S-frames in case of a long idle state t3 > t1."), DisplayName("Idle Test (t3)"), Browsable(false)]
        public int T3
        {
            get { return t3; }
            set { t3 = value; }
        }
        int maxXmt;

        /// <summary>
        /// The constructor sets 12 here and 8 for MaxRcv, matching their DefaultValue attributes.
        /// No relation between the two is checked.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(12)]
        [Category("IEC 104 Options"), ProtocolSpecific("IEC 60870-5-104")]
        [Description("Enter maximum difference receive sequence number to send state variable."), DisplayName("Max Xmt (k)"), Browsable(false)]
        public int MaxXmt
        {
            get { return maxXmt; }
            set { maxXmt = value; }
        }
        int maxRcv;

        [XmlAttribute]
        [DefaultValue(8)]
        [Category("IEC 104 Options"), ProtocolSpecific("IEC 60870-5-104")]
        [Description("Enter latest acknowledge after receiving w I format APDUs."), DisplayName("Max Rcv (w)"), Browsable(false)]
        public int MaxRcv
        {
            get { return maxRcv; }
            set { maxRcv = value; }
        }

        // Conitel
        //
        private bool aBOnly;

        /// <summary>
        /// The ProtocolSpecific list here is repeated word for word on RLInverted. A Conitel
        /// variant added to one list must also be added to the other for both to apply to it.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(false)]
        [Category("Conitel Options"), ProtocolSpecific("Conitel 300", "Conitel 300 Commonwealth Edison", "Conitel 2000",
            "Conitel 2000 Commonwealth Edison", "Conitel 2020", "Conitel 2020 Commonwealth Edison",
            "Conitel 2100B", "Conitel 2100H", "Conitel 2100M", "Conitel 3000",
            "Conitel 3000 Commonwealth Edison", "Conitel 2025")]
        [Description("Select raw A/B sections only or normal display."), DisplayName("Display Raw A/B Only"), Browsable(false)]
        public bool ABOnly
        {
            get { return aBOnly; }
            set { aBOnly = value; }
        }
        private bool rLInverted;

        [XmlAttribute]
        [DefaultValue(false)]
        [Category("Conitel Options"), ProtocolSpecific("Conitel 300", "Conitel 300 Commonwealth Edison", "Conitel 2000",
            "Conitel 2000 Commonwealth Edison", "Conitel 2020", "Conitel 2020 Commonwealth Edison",
            "Conitel 2100B", "Conitel 2100H", "Conitel 2100M", "Conitel 3000",
            "Conitel 3000 Commonwealth Edison", "Conitel 2025")]
        [Description("Select raise/lower inverted or normal."), DisplayName("Raise/Lower Inverted"), Browsable(false)]
        public bool RLInverted
        {
            get { return rLInverted; }
            set { rLInverted = value; }
        }

        // Valmet
        //
        private bool securityType;

        /// <summary>
        /// A bool displayed with the labels LRC and CRC-16. Defaults to false.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(false)]
        [Category("Valmet Options"), ProtocolSpecific("Valmet Series 3 (Tejas 3)", "Valmet Series 5 (Tejas 5)", "Tejas 5, 2-byte addressing")]
        [Description("Select Security type."), DisplayName("Security Type"), Browsable(false)]
        [PropertyValueDisplayedAs("LRC", "CRC-16")]
        public bool SecurityType
        {
            get { return securityType; }
            set { securityType = value; }
        }

        /// <summary>
        /// Sets every non-zero starting value so that it agrees with the property's DefaultValue,
        /// and creates the three owned objects. Both XmlSerializer and the copy constructor run
        /// this first, and each relies on the collections already existing.
        /// </summary>
        public TSEntry()
        {
            // Must be created here because ComponentData has no setter. Nothing else could give
            // the property an instance for later copying to fill.
            componentData = new LongCollection();

            BaudRate = 1200;
            PreMark = 25;
            Postmark = 8;
            Carrier = CarrierOption.Switched;
            ResponseTimeout = 2000;
            RawFormat = DisplayFormat.Hex;
            RawDisplayHigh = 1;
            ConnectTimeout = 1000;
            // The chained assignment runs right to left: Milliseconds receives -1 first, and each
            // result is passed on until Year.
            Year = Month = Day = Hour = Minute = Seconds = Milliseconds = -1;
            APFragmentSize = 2048;
            EchoControls = true;
            DLAddressSize = 1;
            apCotSize = 1;
            APCoaSize = 2;
            APIoaSize = 2;
            ClassScanPeriod = 1000;
            T1 = 15;
            T2 = 10;
            T3 = 30;
            MaxXmt = 12;
            MaxRcv = 8;
            // Gives every new entry its own options object, so the property is non-null before any
            // copy or deserialization.
            AuthenticationOptions = new DnpSecureAuthenticationOptions();
            HighlightTime = 5;
            ResetOnStart = true;
            LogFileMaxSize = 0x100000;
            LogFileName = "EventLog.txt";
            LineAnalyzerDuration = 2000;
            // Like componentData, this has no setter, so this instance is the one Queries returns
            // for the object's lifetime.
            queries = new QueryCollection();
            BufferSize = 128;
            NumberBuffers = 4;
        }

        /// <summary>
        /// Chains to this() first, so defaults and the get-only collections exist before copying
        /// begins. It then walks every public property of the runtime type, using reflection
        /// instead of a hand-written list so that new properties are copied automatically.
        /// ICloneable values are cloned. All other values are assigned directly, so any reference
        /// type that does not implement ICloneable ends up shared with the source.
        /// </summary>
        protected TSEntry(TSEntry obj) : this()
        {
            // go through all public properties
            //
            foreach (PropertyInfo pi in this.GetType().GetProperties())
            {
                // clone ICloneable object, other properties are
                // copied
                //
                Type type = pi.PropertyType.GetInterface("ICloneable", true);
                // GetInterface returns null when the property type does not implement ICloneable.
                // Enums, bools and the numeric types take the else branch and are copied by value.
                // Strings implement ICloneable, but string.Clone returns the same instance.
                if (type != null)
                {
                    // A null source value is skipped, which leaves the value the constructor set,
                    // for example a null HostName keeps the new object's own value.
                    ICloneable cl = (ICloneable)pi.GetValue(obj, null);
                    if (cl != null)
                    {
                        // A null clone result is also skipped, leaving the constructor's value in
                        // place.
                        object propClone = cl.Clone();
                        if (propClone != null)
                        {
                            // A writable property simply takes the clone. A get-only property
                            // cannot be replaced, so the clone's items are copied into the
                            // instance created by this().
                            if (pi.CanWrite)
                            {
                                pi.SetValue(this, propClone, null);
                            }
                            else
                            {
                                // this is for collection only
                                //
                                CopyCollection(pi.GetValue(this, null) as IList, propClone as IList);
                            }
                        }
                    }
                }
                else
                {
                    // Non-cloneable writable properties get the source value itself, which for a
                    // reference type means both entries point to the same object.
                    if (pi.CanWrite)
                    {
                        pi.SetValue(this, pi.GetValue(obj, null), null);
                    }
                    else
                    {
                        // For a get-only property whose type is not ICloneable, the source list's
                        // items are added by reference into this object's list. If either value is
                        // not an IList, nothing is copied.
                        CopyCollection(pi.GetValue(this, null) as IList, pi.GetValue(obj, null) as IList);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the contents of dstList with srcList's items in the same order, adding
        /// references without cloning them. If either argument is null, it does nothing and dstList
        /// keeps its contents. For example, srcList [5, 7] and a dstList holding [9] leave dstList
        /// as [5, 7].
        /// </summary>
        static void CopyCollection(IList dstList, IList srcList)
        {
            if (dstList != null && srcList != null)
            {
                // Clearing first makes the result an exact copy instead of an append onto whatever
                // dstList already held.
                dstList.Clear();
                for (int i = 0; i < srcList.Count; i++)
                {
                    dstList.Add(srcList[i]);
                }
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Always constructs a TSEntry, so calling it on an instance of a derived type still
        /// returns a TSEntry. The caller must cast the returned object.
        /// </summary>
        public object Clone()
        {
            return new TSEntry(this);
        }

        #endregion
    }
}
