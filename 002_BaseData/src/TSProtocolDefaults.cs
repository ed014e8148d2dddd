/*
 * Holds a protocol's default settings as a flat set of read/write properties. The attributes on
 * those properties serve two consumers: a property grid reads their display attributes, and
 * XmlSerializer writes each property as an XML attribute. The parameterless constructor seeds the
 * values the DefaultValue attributes declare, which XmlSerializer relies on when an attribute is
 * omitted. Cloning goes through a reflection-driven copy constructor that starts from those
 * defaults and then copies every public property from the source.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows;
using System.Runtime.CompilerServices;
using BaseData.UITypeEditors;


namespace BaseData
{
    /// <summary>
    /// XmlType fixes the XML type name used by XmlSerializer. Every setting below is an XML
    /// attribute, and those renamed with AttributeName must keep those names for existing documents
    /// to read back.
    /// </summary>
    [Serializable, XmlType(TypeName = "TSProtocolDefaults")]
    public class TSProtocolDefaults : System.ICloneable
    {
        #region | Fields |

        /// <summary>
        /// Backing fields, one per public property below. The copy constructor copies through
        /// public properties, not fields, so a field added without a public read/write property
        /// would not be carried into a clone.
        /// </summary>
        private int bitsPerWord;
        private int validationLength;
        private int messageLengthOffset;
        private int messageLengthSize;
        private int messageLengthBias;
        private int messageLengthFactor;
        private int messageFunctionOffset;
        private uint messageFunctionMask;
        private int componentValueIndex;
        private int componentControlIndex;
        private int componentPointIndex;
        private int componentStartIndex;
        private ProtocolDefaultProperties protocolProperties;
        private int protocolUnique;
        private int mcdOffset;

        private PointHeaders pointHeaderMask;
        private int bitsPerCommWord;
        private StopBitsType stopBits;
        private ParityType parity;
        private int firstControlPoint;
        private int firstDigitalPoint;
        private int firstAnalogPoint;
        private int firstPulsePoint;
        private int firstMcdPoint;
        private int analogOutputLow;
        private int analogOutputHigh;
        private AnalogType analogType;
        private AnalogType pulseType;
        private int securityInit;
        private int securityPolynomial;
        private bool securityHighFirst;
        private uint port;
        private uint sslPort;
        private ServerModes serverMode;
        private ClientModes clientMode;
        #endregion

        #region | Properties |

        #region | Communication Information |

        /// <summary>
        /// Bits per regular protocol word.
        /// </summary>
        [DisplayName("Bits per Word"), AdvancedAttribute(true), Category("Communication"), 
        Browsable(false), Description("Bits per word"), XmlAttribute(),
        DefaultValue(typeof(int), "8")]
        public int BitsPerWord
        {
            // XmlSerializer omits a value equal to its DefaultValue and, when reading, leaves an
            // omitted property as the constructor set it. BitsPerWord at 8 is therefore not
            // written, and it reads back as 8 only because the constructor assigns 8. The
            // constructor and the attribute must change together.
            get { return bitsPerWord; }
            set { bitsPerWord = value; }
        }

        [DisplayName("Bits per Communications Word")]       
        [Description("Select number of bits per communication word.")
        , DefaultValue(typeof(int), "8")
        , AdvancedAttribute(true), Category("Communication")
        , Browsable(false), XmlAttribute()]
        public int BitsPerCommWord
        {
            // Set independently of BitsPerWord, with the same default of 8 assigned in the
            // constructor.
            get { return bitsPerCommWord; }
            set { bitsPerCommWord = value; }
        }


        [DisplayName("Stop Bits"), AdvancedAttribute(true), XmlAttribute()
        , Category("Communication"), Description("Select number of stop bits."),
        Browsable(false), DefaultValue(typeof(StopBitsType), "Zero")]
        public StopBitsType StopBits
        {
            // The default string is converted to StopBitsType by name, so it must match a member
            // name exactly. The constructor assigns StopBitsType.Zero to agree with it.
            get { return stopBits; }
            set { stopBits = value; }
        }

        [DisplayName("Parity Type"), DefaultValue(typeof(ParityType), "None")
        , AdvancedAttribute(true), Browsable(false)
        , Category("Communication"), Description("Select parity type."), XmlAttribute()]
        public ParityType Parity
        {
            // Parity, ServerMode and ClientMode are not assigned in the constructor, so a new
            // instance starts from each field's default value. Their DefaultValue string is only
            // what XmlSerializer compares against when deciding whether to omit the attribute.
            get { return parity; }
            set { parity = value; }
        }
        #endregion
        #region | LAN Communication |

        [DisplayName("Port Number"), Category("LAN Communication"), DefaultValue(typeof(uint), "0")
        , Description("Enter the protocols port number."), XmlAttribute()]
        public uint Port
        {
            // Unlike most settings here, Port has no Browsable(false), so it appears in the
            // property grid. So do SslPort and the First Point Id, Analog Output Control and Data
            // Formats groups. DefaultValue names typeof(uint) so the string is converted to the
            // property's own type.
            get { return port; }
            set { port = value; }
        }

        [DisplayName("SSL Port Number"), Category("LAN Communication"), DefaultValue(typeof(uint), "0")
        , Description("Enter the protocols SSL port number."), XmlAttribute()]
        public uint SslPort
        {
            get { return sslPort; }
            set { sslPort = value; }
        }

        [Browsable(false)]
        [DefaultValue(typeof(ServerModes), "None"), 
        Description("Server mode"), XmlAttribute()]
        [Category("LAN Communication")]
        public ServerModes ServerMode
        {
            get { return serverMode; }
            set { serverMode = value; }
        }

        [DisplayName("Client Connection Mode"), Browsable(false),Description("Enter the client connection mode."),
        ProtocolSpecific(new string[] { "DNP3 LAN/WAN" })
        , DefaultValue(typeof(ClientModes), "Stream"), PropertyValueDisplayedAs(new string[] { "Stream", "SSL Stream", "Datagram" })
        , Category("LAN Communication"), XmlAttribute()]
        public ClientModes ClientMode
        {
            // PropertyValueDisplayedAs supplies display texts for the grid. The XML still holds
            // the property's own value, not these texts.
            get { return clientMode; }
            set { clientMode = value; }
        }
        #endregion
        
        #region | Message Parsing |

        /// <summary>
        /// Is datalink/IP checksum/CRC length or protocol source validation
        /// length. This value can be negative.
        /// </summary>
        [DisplayName("Validation Length"), Browsable(false)
        , Category("Message Parsing"), DefaultValue(typeof(int), "0")
        , Description("Validation length"), AdvancedAttribute(true), XmlAttribute()]
        public int ValidationLength
        {
            // No range check is made, so any int, negative ones included, is stored exactly as
            // given from XML or the grid.
            get { return validationLength; }
            set { validationLength = value; }
        }

        /// <summary>
        /// Message length field offset within message
        /// </summary>

        [DisplayName("Message Length Offset"), DefaultValue(typeof(int), "-1")
        , Category("Message Parsing"), AdvancedAttribute(true)
        , Browsable(false), Description("Message length field offset within message"), XmlAttribute()]
        public int MessageLengthOffset
        {
            // Defaults to -1, not 0. The constructor sets -1 so that a document without this
            // attribute, which is how -1 is saved, still reads back as -1.
            get { return messageLengthOffset; }
            set { messageLengthOffset = value; }
        }

        [DisplayName("Message Length Size"), DefaultValue(typeof(int), "0")
        , Category("Message Parsing"), AdvancedAttribute(true),
        Browsable(false), Description("Message length field size"), XmlAttribute()]
        public int MessageLengthSize
        {
            get { return messageLengthSize; }
            set { messageLengthSize = value; }
        }

        [DisplayName("Message Length Bias"), DefaultValue(typeof(int), "-1")
        , Category("Message Parsing"), AdvancedAttribute(true)
        , Browsable(false), Description("Message length bias"), XmlAttribute()]
        public int MessageLengthBias
        {
            get { return messageLengthBias; }
            // Like the offset, -1 is set by the constructor to match DefaultValue. The length
            // offset, size, bias and factor are stored separately and never checked against each
            // other.
            set { messageLengthBias = value; }
        }

        [DisplayName("Message Length Factor"), DefaultValue(typeof(int), "1")
        , Category("Message Parsing"), AdvancedAttribute(true)
        , Browsable(false), Description("Message length factor"), XmlAttribute()]
        public int MessageLengthFactor
        {
            get { return messageLengthFactor; }
            set { messageLengthFactor = value; }
        }

        [DisplayName("Message Function Offset"), DefaultValue(typeof(int), "0")
        , Category("Message Parsing"), AdvancedAttribute(true)
        , Browsable(false), Description("Message function field offset within message"), XmlAttribute()]
        public int MessageFunctionOffset
        {
            get { return messageFunctionOffset; }
            set { messageFunctionOffset = value; }
        }

        [DisplayName("Message Function Mask"), DefaultValue(typeof(uint), "0")
        , Category("Message Parsing"), AdvancedAttribute(true)
        , Browsable(false), Description("Message function field mask"), XmlAttribute()]
        public uint MessageFunctionMask
        {
            // Declared uint so all 32 mask bits fit. Its 0 default comes from field initialization
            // alone.
            get { return messageFunctionMask; }
            set { messageFunctionMask = value; }
        }

        [DisplayName("Protocol Unique"), DefaultValue(typeof(int), "0")
        , Category("Message Parsing"), AdvancedAttribute(true),
        Browsable(false), Description("Protocol unique value"), XmlAttribute()]
        public int ProtocolUnique
        {
            // ProtocolUnique and McdOffset default to 0 through field initialization, matching
            // their DefaultValue attributes.
            get { return protocolUnique; }
            set { protocolUnique = value; }
        }

        [DisplayName("MCD Offset"), DefaultValue(typeof(int), "0")
        , Category("Message Parsing"), AdvancedAttribute(true)
        , Browsable(false), Description("MCD parsing offset"), XmlAttribute()]
        public int McdOffset
        {
            get { return mcdOffset; }
            set { mcdOffset = value; }
        }
       

        [DisplayName("Point Header Mask"), Browsable(false)
        , Category("Message Parsing"), AdvancedAttribute(true)     
        , Description("Point value display headers"), Editor(typeof(FlagEnumUIEditor), typeof(UITypeEditor)), XmlAttribute()]
        public PointHeaders PointHeaderMask
        {
            // Has no DefaultValue, so XmlSerializer has no default to compare against and never
            // drops it for matching one. FlagEnumUIEditor is used as its grid editor.
            get { return pointHeaderMask; }
            set { pointHeaderMask = value; }
        }



        [DisplayName("Protocol Flags"),Category("Message Parsing")
        , AdvancedAttribute(true), Browsable(false), Description("Protocol flags")
        , Editor(typeof(FlagEnumUIEditor), typeof(UITypeEditor)), XmlAttribute(AttributeName="ProtocolFlag")]
        public ProtocolDefaultProperties ProtocolProperties
        {
            // Written to XML as ProtocolFlag, not ProtocolProperties. Renaming the property leaves
            // documents unaffected, but changing AttributeName would leave the value in existing
            // documents unread.
            get { return protocolProperties; }
            set { protocolProperties = value; }
        }
        #endregion


        #region | Component Indexes |

        [DisplayName("Component Value Index"), AdvancedAttribute(true), Browsable(false)
        , Category("Component Indexes"), Description("Value component index"), DefaultValue(typeof(int), "4")
        , XmlAttribute(AttributeName = "ComponentValueIdx")]
        public int ComponentValueIndex
        {
            // The four component indexes use shortened XML names ending in Idx. Value, point and
            // start default to 4, 3 and 5 through the constructor, while control stays at 0 from
            // field initialization.
            get { return componentValueIndex; }
            set { componentValueIndex = value; }
        }

        [DisplayName("Component Control Index"), AdvancedAttribute(true), Browsable(false)
        , Category("Component Indexes"), Description("Control point component index"),DefaultValue(typeof(int), "0")
        , XmlAttribute(AttributeName = "ComponentControlIdx")]
        public int ComponentControlIndex
        {
            get { return componentControlIndex; }
            set { componentControlIndex = value; }
        }

        [DisplayName("Component Point Index"), AdvancedAttribute(true), Browsable(false)
        , Category("Component Indexes"), Description("Point component index"), DefaultValue(typeof(int), "3")
        , XmlAttribute(AttributeName = "ComponentPointIdx")]
        public int ComponentPointIndex
        {
            get { return componentPointIndex; }
            set { componentPointIndex = value; }
        }

        [DisplayName("Component Start Index"), AdvancedAttribute(true), Browsable(false)
        , Category("Component Indexes"), Description("Start component index"), DefaultValue(typeof(int), "5")
        , XmlAttribute(AttributeName = "ComponentStartIdx")]
        public int ComponentStartIndex
        {
            get { return componentStartIndex; }
            set { componentStartIndex = value; }
        }
        #endregion
        #region | First Point Id |

        [DisplayName("First Control Point"), DefaultValue(typeof(int), "0")
        , Category("First Point Id"), Description("First control point Id."), XmlAttribute()]
        public int FirstControlPoint
        {
            // The First Point Id values all default to 0 from field initialization.
            get { return firstControlPoint; }
            set { firstControlPoint = value; }
        }
        [DisplayName("First Digital Point"), DefaultValue(typeof(int), "0")
        , Category("First Point Id"), Description("First digital point Id.")
        , XmlAttribute()]
        public int FirstDigitalPoint
        {
            get { return firstDigitalPoint; }
            set { firstDigitalPoint = value; }
        }
        [DisplayName("First Analog Point"), DefaultValue(typeof(int), "0")
        , Category("First Point Id"), Description("First analog point Id."), XmlAttribute()]
        public int FirstAnalogPoint
        {
            get { return firstAnalogPoint; }
            set { firstAnalogPoint = value; }
        }
        [DisplayName("First Pulse Point"), Description("First pulse point Id."), DefaultValue(typeof(int), "0")
        , Category("First Point Id"), XmlAttribute()]
        public int FirstPulsePoint
        {
            get { return firstPulsePoint; }
            set { firstPulsePoint = value; }
        }
        [DisplayName("First MCD Point"), DefaultValue(typeof(int), "0")
        , Category("First Point Id"), Description("First MCD point Id."), XmlAttribute()]
        public int FirstMcdPoint
        {
            get { return firstMcdPoint; }
            set { firstMcdPoint = value; }
        }

        #endregion
        #region | Analog Output Control |
        [DisplayName("Analog Output Low"), Category("Analog Output Control")
        , DefaultValue(typeof(int), "0"), Description("Analog Output Low Value"), XmlAttribute()]
        public int AnalogOutputLow
        {
            get { return analogOutputLow; }
            set { analogOutputLow = value; }
        }
        [DisplayName("Analog Output High"), DefaultValue(typeof(int), "4095")
        , Category("Analog Output Control"), Description("Analog Output High Value"), XmlAttribute()]
        public int AnalogOutputHigh
        {
            // High defaults to 4095 through the constructor and Low defaults to 0. Nothing here
            // enforces Low <= High, so an inverted pair is stored as entered.
            get { return analogOutputHigh; }
            set { analogOutputHigh = value; }
        }
        #endregion
        #region | Data Formats |

        [DisplayName("Analog Raw Format"), DefaultValue(typeof(AnalogType), "TwosCompliment")
        , Category("Data Formats"), Description("Enter the analog raw format."), XmlAttribute()]
        public AnalogType AnalogType
        {
            // The property shares its type's name. In the constructor, AnalogType.TwosCompliment
            // still binds to the type's member, because C# allows a simple name that is both a
            // property and its type to resolve to the type before a member access. The
            // DefaultValue strings here are converted by member name.
            get { return analogType; }
            set { analogType = value; }
        }

        [DisplayName("Pulse Raw Format"), DefaultValue(typeof(AnalogType), "Unsigned")
        , Category("Data Formats"), Description("Enter the pulse raw format."), XmlAttribute()]
        public AnalogType PulseType
        {
            get { return pulseType; }
            set { pulseType = value; }
        }
        #endregion
        #region | Security |

        [DisplayName("Security Initial Value")
        , Category("Security"), DefaultValue(typeof(int), "0")
        , Browsable(false), AdvancedAttribute(true), Description("Initial security value"), XmlAttribute()]
        public int SecurityInit
        {
            get { return securityInit; }
            set { securityInit = value; }
        }

        [DisplayName("Security Polynomial")
        , Category("Security"), DefaultValue(typeof(int), "0")
        , Browsable(false), AdvancedAttribute(true), Description("Security polynomial"), XmlAttribute()]
        public int SecurityPolynomial
        {
            get { return securityPolynomial; }
            set { securityPolynomial = value; }
        }

        [DisplayName("Security High First")
        , Category("Security"), DefaultValue(typeof(bool), "true")
        , Browsable(false), AdvancedAttribute(true), Description("Security order"), XmlAttribute()]
        public bool SecurityHighFirst
        {
            // Only SecurityHighFirst in this group has a non-default value, true, and the
            // constructor assigns it so that an omitted attribute reads back as true.
            get { return securityHighFirst; }
            set { securityHighFirst = value; }
        }
        #endregion

        #endregion
        /// <summary>
        /// Assigns the settings whose declared default is a non-zero number or true, plus StopBits,
        /// AnalogType and PulseType; everything else keeps its field default. XmlSerializer also
        /// creates instances here, so a document holding only Port reads back with BitsPerWord 8,
        /// MessageLengthOffset -1 and AnalogOutputHigh 4095.
        /// </summary>
        public TSProtocolDefaults()
        {

            StopBits = StopBitsType.Zero;
            BitsPerWord = 8;
            BitsPerCommWord = 8;
            MessageLengthOffset = -1;
            MessageLengthFactor = 1;
            MessageLengthBias = -1;
            ComponentValueIndex = 4;
            ComponentPointIndex = 3;
            ComponentStartIndex = 5;
            AnalogType = AnalogType.TwosCompliment;
            PulseType = AnalogType.Unsigned;
            AnalogOutputHigh = 4095;
            SecurityHighFirst = true;
          
        }

        /// <summary>
        /// Copy Constructor.
        /// </summary>
        protected TSProtocolDefaults(TSProtocolDefaults obj): this()
        {
            // this() runs first, so any property the loop skips keeps its constructor default.
            // GetProperties returns only public properties of the runtime type. Reached through
            // Clone, that type is always TSProtocolDefaults, whose properties all have getters and
            // setters.
            foreach (System.Reflection.PropertyInfo info in this.GetType().GetProperties())
            {
                // GetInterface finds ICloneable by name, ignoring case. A property whose type
                // implements it gets its own clone instead of sharing the source's object.
                Type ctype = info.PropertyType.GetInterface("ICloneable", true);
                if (ctype != null)
                {
                    ICloneable objSetting = (ICloneable)info.GetValue(obj, null);

                    // A null source value is skipped, leaving the constructor default in place
                    // rather than null.
                    if (objSetting != null)
                    {
                        // Clone the class.
                        object objectClone = objSetting.Clone();

                        if (objectClone != null)
                        {
                            // SetValue throws ArgumentException when the property has no setter.
                            // The clone then keeps the default for that property.
                            try
                            {
                                info.SetValue(this, objectClone, null);
                            }
                            catch (System.ArgumentException)
                            {
                                //Not interested in the error,
                                //do not need to assign value
                            }
                        }

                    }
                }
                else
                {
                    // Other values are copied as they are: value types by value, and any reference
                    // type that is not ICloneable by reference, so both instances share it.
                    info.SetValue(this, info.GetValue(obj, null), null);
                }

            }
        }

        /// <summary>
        /// Create a copy of this object.
        /// </summary>
        /// <returns>Returns the object clone.</returns>
        public object Clone()
        {
            // Always builds a plain TSProtocolDefaults from this one, through the reflection-based
            // copy constructor.
            return new TSProtocolDefaults(this);

        }
  
    }
}
