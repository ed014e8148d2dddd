/*
 * Holds the data link and application layer fields of one IEC exchange on top of TSExchange: frame
 * type, control byte, length, the ASDU header fields and a list of information objects. Most
 * header fields appear twice. A byte or uint property marked XmlAttribute is what the
 * XmlSerializer writes, and a typed property marked XmlIgnore wraps the same field for code. The
 * constructors chain from the parameterless one, which sets the defaults, through frame type and
 * control flags up to a full ASDU header, so the object list and the data collection are always
 * created. Clone goes through the protected copy constructor, which ExchangeIec104 also chains
 * into before copying its extra control word.
 */
using System;
using System.ComponentModel;
using BaseData;
using System.Windows.Forms;

using System.Xml.Serialization;
using BaseData.Iec101;

namespace BaseData
{
    /// <summary>
    /// XmlInclude lets an XmlSerializer built for ExchangeIec also read and write the listed
    /// derived types, under their own XmlType names.
    /// </summary>
    [Serializable, XmlInclude(typeof(ExchangeIec104)), XmlInclude(
     typeof(ExchangeIec103)), XmlType(TypeName = "TSExchangeIEC")]
    public class ExchangeIec : TSExchange, ICloneable
    {
       
        /// <summary>
        /// dlControl backs both DLControl and DLControls. The byte setter replaces the object, so
        /// an IecDLControl reference obtained earlier from DLControls stops reflecting later
        /// changes.
        /// </summary>
        private FrameType dlFrame;
        private IecDLControl dlControl;
        private uint dlLength;

        /// <summary>
        /// The type identification is kept as a raw byte so that the XML attribute is a number.
        /// TypeIdentification casts it to and from the enum.
        /// </summary>
        private byte apTypeIdentification;
        private Vsq apVsq;
        private Cot apCot;
        private uint apCotOrigin;
        private uint apCoa;
        private uint apClass;

        private bool apInterrogate;


        /// <summary>
        /// Assigned only in the constructors, because APObjects has no setter. The XmlSerializer
        /// fills a get-only collection property by adding items to the existing instance.
        /// </summary>
        private IecAPObjectCollection apObjects;

        private LongCollection apData;

        #region Properties
        [XmlAttribute, Description("Data Link frame type"),
        Category("Data Link Layer"), Browsable(false)]
        public FrameType DLFrame
        {
            get
            {
                return dlFrame;
            }
            set
            {
                dlFrame = value;
            }
        }

        [XmlAttribute, Browsable(false)]
        public byte DLControl
        {
            get
            {
                return dlControl;
            }
            set
            {
                // Each assignment builds a fresh IecDLControl from the byte instead of changing
                // the existing one.
                dlControl = new IecDLControl(value);
            }
        }

        [Description("Data Link control"), Browsable(false),
        Category("Data Link Layer"), XmlIgnore]
        public IecDLControl DLControls
        {
            get
            {
                return dlControl;
            }
            set
            {
                dlControl = value;
            }
        }

         /// <summary>
         /// Marked XmlIgnore, so the length is not persisted and comes back as 0 after
         /// deserialization.
         /// </summary>
         [XmlIgnore, Browsable(false)]
        public uint DLLength
        {
            get
            {
                return dlLength;
            }
            set
            {
                dlLength = value;
            }
        }

        [XmlAttribute(AttributeName = "APTypeId"), Browsable(false), DisplayName("Type Id"),
        Description("ASDU type Id"), Category("Application Service Data Unit (ASDU)"),
        DefaultValue(typeof(byte), "0")]
        public byte APTypeIdentification
        {
            get
            {
                return apTypeIdentification;
            }
            set
            {
                apTypeIdentification = value;
            }
        }

        [XmlIgnore, DisplayName("Type Id"),
        Description("ASDU type Id"), Browsable(false),
        DefaultValue(typeof(byte), "0"), Category("Application Service Data Unit (ASDU)")]
        public TypeIdentification TypeIdentification
        {
            get
            {
                // Any byte is accepted, including values that have no named enum member.
                return (TypeIdentification)apTypeIdentification;
            }
            set
            {
                apTypeIdentification = (byte)value;
            }
        }

        [XmlAttribute, DefaultValue(typeof(byte), "0"),
        Category("Application Service Data Unit (ASDU)"), 
        DisplayName("Variable Structure Qualifier"),
        Description("ASDU variable structure qualifier"), Browsable(false)]
        public byte APVsq
        {
            get
            {
                // The byte form comes from Vsq's conversion to byte, and the setter rebuilds a Vsq
                // from that byte. The same round trip is used for Cot below.
                return (byte)apVsq;
            }
            set
            {
                apVsq = new Vsq(value);
            }
        }

        [DefaultValue(typeof(byte), "0"), Category("Application Service Data Unit (ASDU)"), 
        DisplayName("Variable Structure Qualifier"), Description("ASDU variable structure qualifier"),
        Browsable(false), XmlIgnore]
        public Vsq Vsq
        {
            get
            {
                return apVsq;
            }
            set
            {
                apVsq = value;
            }
        }

        [XmlAttribute, DefaultValue(typeof(byte), "0"), 
        Category("Application Service Data Unit (ASDU)"), 
        DisplayName("Cause of Transmission"), Browsable(false),
        Description("ASDU cause of transmission")]
        public byte APCot
        {
            get
            {
                return (byte)apCot;
            }
            set
            {
                apCot = new Cot(value);
            }
        }

        [DefaultValue(typeof(byte), "0"), Category("Application Service Data Unit (ASDU)"),
        DisplayName("Cause of Transmission"), XmlIgnore, Browsable(false),
        Description("ASDU cause of transmission")]
        public Cot Cot
        {
            get
            {
                return apCot;
            }
            set
            {
                apCot = value;
            }
        }

        [XmlAttribute, DefaultValue(typeof(uint), "0"), 
        Category("Application Service Data Unit (ASDU)"), Browsable(false),
        DisplayName("Originator Address"),Description("ASDU cause of transmission originator address")]
        public uint APCotOrigin
        {
            get
            {
                return apCotOrigin;
            }
            set
            {
                apCotOrigin = value;
            }
        }


        /// <summary>
        /// This DefaultValue equals the constructor's 0x80000000 (2147483648). The XmlSerializer
        /// therefore omits the attribute when the common address is unchanged, and a file without
        /// it leaves the constructor value in place.
        /// </summary>
        [XmlAttribute, DefaultValue(typeof(uint), "2147483648"), 
        Category("Application Service Data Unit (ASDU)"),Browsable(false),
        DisplayName("Common Address"), Description("ASDU common address")]
        public uint APCoa
        {
            get
            {
                return apCoa;
            }
            set
            {
                apCoa = value;
            }
        }

        [XmlAttribute, DefaultValue(typeof(uint), "0"), 
        Category("Application Service Data Unit (ASDU)"),
        Description("ASDU class (RTU Simulation)"), Browsable(false),
        DisplayName("Object Class")]
        public uint APClass
        {
            get
            {
                return apClass;
            }
            set
            {
                apClass = value;
            }
        }

        /// <summary>
        /// Unlike the other properties of this class, this one is not hidden from the property
        /// grid.
        /// </summary>
        [XmlAttribute, DefaultValue(typeof(bool), "false"),
        Category("Flags"), ExchangeGui("Interrogate"),
        Description("Include in an interrogation reponse."),
        DisplayName("Interrogate")]
        public bool APInterrogate
        {
            get
            {
                return apInterrogate;
            }
            set
            {
                apInterrogate = value;
            }
        }

        [Category("Application Service Data Unit (ASDU)"),
        Description("Information Objects"), DisplayName("Information Objects"), Browsable(false)]
        public IecAPObjectCollection APObjects
        {
            get
            {
                return apObjects;
            }
        }

        [Category("Application Service Data Unit (ASDU)"), 
        TypeConverter(typeof(ExpandableObjectConverter)), XmlIgnore, Browsable(false)]
        public DratedexTypeDataCollection APObjectData
        {
            get
            {
                // Each call returns a new collection built from the current objects. Adding to it
                // or removing from it does not change APObjects, so changes must be assigned back
                // through the setter.
                DratedexTypeDataCollection result = new DratedexTypeDataCollection();
                if (APObjects != null)
                {
                    foreach (IecAPObject iecAPObject in APObjects)
                    {
                        result.Add(iecAPObject.Data);
                    }
                }
                return result;
            }
            set
            {
                // Values are applied by position, and i only advances while it is below
                // APObjects.Count. For example, 3 objects and 5 values replace the 3 objects' data
                // and drop the last 2 values. With 1 value, only the first object changes.
                int i = 0;
                foreach (DratedexTypeData apObjectData in value)
                {
                    if (i < APObjects.Count)
                    {
                        APObjects[i++].Data = apObjectData;
                    }
                }
            }
        }

        [XmlIgnore,
        Category("Application Service Data Unit (ASDU)"),
        Description("ASDU information object addresses"), Browsable(false)]
        public LongCollection APObjectAddress
        {
            get
            {
                LongCollection apObjectAddress = new LongCollection();
                if (APObjects != null)
                {
                    foreach (IecAPObject iecAPObject in APObjects)
                    {
                        apObjectAddress.Add(iecAPObject.Address);
                    }
                }
                return apObjectAddress;
            }
            set
            {
                int i = 0;
                // Address is an int, so foreach applies an explicit conversion to int to each
                // element as it is read. Like the other setters, entries beyond APObjects.Count
                // are ignored.
                foreach (int apObjectAddress in value)
                {
                    if (i < APObjects.Count)
                    {
                        APObjects[i++].Address = apObjectAddress;
                    }
                }
            }
        }

        [Category("Application Service Data Unit (ASDU)"), 
        TypeConverter(typeof(ExpandableObjectConverter)), XmlIgnore,
        Description("ASDU information object increments (RTU Simulation)"),
        Browsable(false)]
        public DratedexTypeDataCollection APObjectIncrement
        {
            get
            {
                DratedexTypeDataCollection result = new DratedexTypeDataCollection();
                if (APObjects != null)
                {
                    foreach (IecAPObject iecAPObject in APObjects)
                    {
                        result.Add(iecAPObject.Increment);
                    }
                }
                return result;
            }
            set
            {
                int i = 0;
                foreach (DratedexTypeData apObjectData in value)
                {
                    if (i < APObjects.Count)
                    {
                        APObjects[i++].Increment = apObjectData;
                    }
                }
            }
        }

        [Browsable(false), XmlIgnore]
        public LongCollection APData
        {
            get
            {
                return apData;
            }
            set
            {
                apData = value;
            }
        }

        #endregion Properties


        #region Constructors

        public ExchangeIec()
        {
            // Replaces whatever the base constructor put in Values with exactly six entries, each
            // Int32.MinValue.
            Values.Clear();
            for (int i = 0; i < 6; i++)
            {
                Values.Add(Int32.MinValue);
            }
            DLFrame = FrameType.FixedStart;
            DLControls = new IecDLControl();

            
            Vsq = new Vsq();
            Cot = new Cot();
           
            // 0x80000000 is 2147483648, which matches the DefaultValue on APCoa.
            APCoa = 0x80000000;

            apObjects = new IecAPObjectCollection();

            APData = new LongCollection();
        }
        public ExchangeIec(FrameType dlFrame)
            : this()
        {
            // Adds one request and one response element, both of type Constant. After that,
            // DLFrame replaces the FixedStart default set by this().
            Items.Add(new TSExchangeElement(Direction.Req, ExchangeElementType.Constant,
                0ul, 1));
            Items.Add(new TSExchangeElement(Direction.Rsp, ExchangeElementType.Constant,
                0ul, 1));

            DLFrame = dlFrame;
        }
     
        public ExchangeIec(FrameType dlFrame, bool prm, DLFunction dlFunction)
            : this(dlFrame)
        {
            DLControls.Prm = prm;
            DLControls.Function = dlFunction;

            // Fcv is set only for primary (Prm) frames with one of these three functions. Every
            // other combination leaves Fcv clear.
            if (DLControls.Prm)
            {
                // this is a request frame
                switch (DLControls.Function)
                {
                    case DLFunction.ReqUserDataConfirm:
                    case DLFunction.ReqClass1:
                    case DLFunction.ReqClass2:
                        DLControls.Fcv = true;
                        break;
                }
            }   
        }

        /// <summary>
        /// Chains with VariableStop, Prm true and ReqUserDataConfirm, so Fcv is also set. The
        /// control byte then carries 0x40 (Prm) | 0x10 (Fcv) plus the function code in the low
        /// nibble.
        /// </summary>
        public ExchangeIec(TypeIdentification typeIdentification, Vsq vsq, Cot cot)
            : this(FrameType.VariableStop, true, DLFunction.ReqUserDataConfirm)
        {
            TypeIdentification = typeIdentification;
            Vsq = vsq;
            Cot = cot;
        }
        /// <summary>
        /// Does not chain to this(), so every field is copied here. The header fields go through
        /// their byte properties, so the copy gets new IecDLControl, Vsq and Cot instances built
        /// from the source bytes instead of sharing them.
        /// </summary>
        protected ExchangeIec(ExchangeIec obj): base(obj)
        {
            DLFrame = obj.dlFrame;
			DLControl = obj.DLControl;
			DLLength = obj.DLLength;

             APTypeIdentification = obj.APTypeIdentification;
             APVsq = obj.APVsq;
             APCot = (byte)obj.apCot;
             APCotOrigin = obj.APCotOrigin;
             APCoa = obj.APCoa;
             APClass = obj.APClass;

			 APInterrogate = obj.apInterrogate;

            
            apObjects = new IecAPObjectCollection();
			// Each information object is cloned, so editing a copy's objects does not affect the
			// source exchange.
			foreach (IecAPObject apObject in obj.APObjects)
            {
                APObjects.Add((IecAPObject)apObject.Clone());
            }

			APData = (LongCollection)obj.apData.Clone();
        }
        #endregion Constructors


        /// <summary>
        /// APObjects is a BindingList, so adding through this method raises ListChanged for any
        /// bound view.
        /// </summary>
        public void AddObject(IecAPObject iecObject)
        {
            APObjects.Add(iecObject);
        }

        public override object Clone()
        {
            return new ExchangeIec(this);
        }
    }

    [Serializable, XmlType(TypeName = "TSExchangeIEC104")]
    public class ExchangeIec104 : ExchangeIec, ICloneable
    {
        /// <summary>
        /// A 32-bit control word kept separately from the inherited dlControl byte. Only this field
        /// is copied by the copy constructor below, after the base has copied the rest.
        /// </summary>
        private uint dL104Control;

        #region Properties
        [XmlAttribute, Description("Data Link control"), 
        Category("Data Link Layer")]
        public uint DL104Control
        {
            get
            {
                return dL104Control;
            }
            set
            {
                dL104Control = value;
            }
        }


        #endregion Properties


        #region Constructors
        public ExchangeIec104()
        {
        }

        /// <summary>
        /// Going through base(FrameType) adds the request and response elements and sets a
        /// VariableStop frame. The control format becomes the initial control word.
        /// </summary>
        public ExchangeIec104(Iec104.ControlFormat controlFormat) 
            : base(FrameType.VariableStop)
        {
            DL104Control = (uint)controlFormat;
        }
        public ExchangeIec104(Iec104.ControlFormat controlFormat, Iec104.UFormatTypes formatType)
            : this(controlFormat)
        {
            // The U-format type is ORed into the word, so the control format bits and the type
            // bits are both kept.
            DL104Control |= (uint)formatType;
        }

        public ExchangeIec104(TypeIdentification typeIdentification, Vsq vsq, Cot cot)
            : base(typeIdentification, vsq, cot)
        {
            // Exchanges that carry an ASDU start with a zero control word.
            DL104Control = 0;
        }

        protected ExchangeIec104(ExchangeIec104 obj): base(obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            DL104Control = obj.DL104Control;
        }

        #endregion Constructors

        public override object Clone()
        {
            return new ExchangeIec104(this);
        }
    }
}
