/*
 * Holds one DNP exchange as a TSExchange: a data link control byte and length, transport header
 * and start/stop values, and an application layer made of a control, a function, a relay control,
 * raw data and a list of DnpAPObject entries. The application objects live in APObjects and are
 * also exposed column by column (group type, variation, qualifier, ranges, values, increments,
 * indexes). The getters of these column properties build a new collection on each read, and the
 * setters write back by position, adding default objects when the list is too short. Constructors
 * all chain to the parameterless one, which creates the owned objects; the protected copy
 * constructor backs Clone.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace BaseData
{
    /// <summary>
    /// TDMAPortLib.TSExchangeDNP.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "TSExchangeDNP")]
    public class ExchangeDnp : TSExchange, ICloneable
    {
        /// <summary>
        /// Shared by DLControl (byte form) and DLControls (object form), so either setter replaces
        /// what the other one reads.
        /// </summary>
        private IecDLControl dLControl = null;
        private uint dLLength = 0;
        private byte tPHeader;
        private uint tPStart;
        private uint tPStop = 0;
        private Dnp.APControl aPControl;
        private Dnp.APFunction aPFunction = Dnp.APFunction.None;
        /// <summary>
        /// Created in every constructor and never replaced afterwards, since APObjects has no
        /// setter; the column setters below rely on it being non-null.
        /// </summary>
        private DnpAPObjectCollection aPObjects = null;
        private DnpRelayControl aPRelayControl = null;
        private LongCollection aPData = null;

        #region Properties

        /// <summary>
        /// Get/set Data Link control value.
        /// </summary>
        [XmlAttribute]
        [Browsable(false)]
        public byte DLControl
        {
            // Reads the control through IecDLControl's byte conversion; this byte form is the one
            // written to XML as an attribute.
            get
            {
                return (byte)this.dLControl;
            }
            set
            {
                // Builds a new control object instead of changing the current one, so a reference
                // taken earlier from DLControls no longer belongs to this exchange.
                this.dLControl = new IecDLControl(value);
            }
        }

        /// <summary>
        /// Get/set Data Link control reference.
        /// </summary>
        [XmlIgnore]
        [Description("Data Link control")]
        [Browsable(false)]
        [Category("Data Link Layer")]
        public IecDLControl DLControls
        {
            get
            {
                return this.dLControl;
            }
            set
            {
                this.dLControl = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public uint DLLength
        {
            get
            {
                return this.dLLength;
            }
            set
            {
                this.dLLength = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public byte TPHeader
        {
            get
            {
                return this.tPHeader;
            }
            set
            {
                this.tPHeader = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public uint TPStart
        {
            get
            {
                return this.tPStart;
            }
            set
            {
                this.tPStart = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public uint TPStop
        {
            get
            {
                return this.tPStop;
            }
            set
            {
                this.tPStop = value;
            }
        }

        /// <summary>
        /// Get/set Dnp Application Layer control.
        /// </summary>
        [Browsable(false)]
        [Category("Application Layer")]
        [Description("Application Layer control")]
        [XmlIgnore]
        public byte APControl
        {
            get
            {
                return (byte)this.aPControl;
            }
            // Same pattern as DLControl: a new APControl built from the byte replaces the instance
            // that APControls returned before.
            set
            {
                this.aPControl = new Dnp.APControl(value);
            }
        }

        /// <summary>
        /// Get/set Dnp Application Layer control.
        /// </summary>
        [Description("Application Layer control")]
        [Browsable(false)]
        [XmlIgnore]
        [Category("Application Layer")]
        public Dnp.APControl APControls
        {
            get
            {
                return this.aPControl;
            }
            set
            {
                this.aPControl = value;
            }
        }

        /// <summary>
        /// Get/set Dnp Application Layer function.
        /// </summary>
        [XmlAttribute]
        [Category("Application Layer")]
        [Browsable(false)]
        [DefaultValue(Dnp.APFunction.None)]
        [Description("Application Layer function")]
        public Dnp.APFunction APFunction
        {
            get
            {
                return this.aPFunction;
            }
            set
            {
                this.aPFunction = value;
            }
        }

        /// <summary>
        /// Get/set Application Layer relay control object values.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(false)]
        [Category("Application Layer")]
        [Description("Application Layer relay control object values")]
        public DnpRelayControl APRelayControl
        {
            get
            {
                return this.aPRelayControl;
            }
            set
            {
                this.aPRelayControl = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public LongCollection APData
        {
            get
            {
                return this.aPData;
            }
            set
            {
                this.aPData = value;
            }
        }

        /// <summary>
        /// Application Objects.
        /// </summary>
        [Category("Application Objects")]
        [Description("Application Objects")]
        [Browsable(false)]
        public DnpAPObjectCollection APObjects
        {
            // Getter only; callers change the list's contents through this reference, through
            // AddObject or through the column setters.
            get
            {
                return this.aPObjects;
            }
        }

        /// <summary>
        /// Get Application Objects.
        /// </summary>
        [Category("Application Layer")]
        [XmlIgnore]
        [Description("Application Layer objects")]
        [Browsable(false)]
        public LongCollection APObject
        {
            get
            {
                // A new collection is built on each read, so adding to the result leaves the
                // objects unchanged; each group type is stored as its int value.
                LongCollection col = new LongCollection();
                if (this.APObjects != null)
                {
                    foreach (DnpAPObject obj in this.APObjects)
                    {
                        col.Add((int)obj.GroupType);
                    }
                }
                return col;
            }
            set
            {
                // Writes by position: item n of value goes to object n, and default DnpAPObject
                // entries are appended while the list is too short. Objects beyond the length of
                // value keep their old data; with two objects, assigning {30} changes only the
                // first group type.
                int index = 0;
                foreach (int data in value)
                {
                    Dnp.APObjectType groupType = (Dnp.APObjectType)data;
                    // Adds at most one object per item, because index grows by one on each pass
                    // and every added object covers that index.
                    while (index >= this.APObjects.Count)
                    {
                        this.APObjects.Add(new DnpAPObject());
                    }
                    this.APObjects[index++].GroupType = groupType;
                }
            }
        }

        /// <summary>
        /// Get Application Object Variations.
        /// </summary>
        [Category("Application Layer")]
        [XmlIgnore]
        [Description("Application Layer variations")]
        [Browsable(false)]
        public LongCollection APVariation
        {
            get
            {
                LongCollection col = new LongCollection();
                if (this.APObjects != null)
                {
                    foreach (DnpAPObject obj in this.APObjects)
                    {
                        // Variation is copied as it is, one entry per object in list order, so
                        // position n matches APObjects[n].
                        col.Add(obj.Variation);
                    }
                }
                return col;
            }
            set
            {
                int index = 0;
                foreach (int data in value)
                {
                    while (index >= this.APObjects.Count)
                    {
                        this.APObjects.Add(new DnpAPObject());
                    }
                    this.APObjects[index++].Variation = data;
                }
            }
        }

        /// <summary>
        /// Get Application Object Qualifiers.
        /// </summary>
        [Description("Application Layer qualifiers")]
        [Category("Application Layer")]
        [XmlIgnore]
        [Browsable(false)]
        public LongCollection APQualifier
        {
            get
            {
                LongCollection col = new LongCollection();
                if (this.APObjects != null)
                {
                    foreach (DnpAPObject obj in this.APObjects)
                    {
                        // The qualifier is reduced to its byte value; the setter rebuilds it from
                        // the low eight bits only, so 0x1FF would be stored as 0xFF.
                        col.Add((byte)obj.Qualifier);
                    }
                }
                return col;
            }
            set
            {
                int index = 0;
                foreach (int data in value)
                {
                    while (index >= this.APObjects.Count)
                    {
                        this.APObjects.Add(new DnpAPObject());
                    }
                    this.APObjects[index++].Qualifier = new Dnp.APQualifier((byte)data);
                }
            }
        }

        /// <summary>
        /// Get Application Object Range1 values.
        /// </summary>
        [Category("Application Layer")]
        [Description("Application Layer range 1")]
        [XmlIgnore]
        [Browsable(false)]
        public LongCollection APRange1
        {
            get
            {
                LongCollection col = new LongCollection();
                if (this.APObjects != null)
                {
                    foreach (DnpAPObject obj in this.APObjects)
                    {
                        // Range1 is a uint stored as an int, so values above Int32.MaxValue turn
                        // negative; the setter's uint cast restores the original bits, e.g.
                        // 3000000000 becomes -1294967296 and then 3000000000 again.
                        col.Add((int)obj.Range1);
                    }
                }
                return col;
            }
            set
            {
                int index = 0;
                foreach (int data in value)
                {
                    while (index >= this.APObjects.Count)
                    {
                        this.APObjects.Add(new DnpAPObject());
                    }
                    this.APObjects[index++].Range1 = (uint)data;
                }
            }
        }

        /// <summary>
        /// Get Application Objects Range2 values.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [Category("Application Layer")]
        [Description("Application Layer range 2")]
        public LongCollection APRange2
        {
            get
            {
                LongCollection col = new LongCollection();
                if (this.APObjects != null)
                {
                    foreach (DnpAPObject obj in this.APObjects)
                    {
                        // Same uint-to-int round trip as APRange1.
                        col.Add((int)obj.Range2);
                    }
                }
                return col;
            }
            set
            {
                int index = 0;
                foreach (int data in value)
                {
                    while (index >= this.APObjects.Count)
                    {
                        this.APObjects.Add(new DnpAPObject());
                    }
                    this.APObjects[index++].Range2 = (uint)data;
                }
            }
        }

        /// <summary>
        /// Get Application Object values used for Responding device simulation.
        /// </summary>
        [Description("Application Layer object values (RTU Simulation)")]
        [Browsable(false)]
        [Category("Application Layer")]
        [XmlIgnore]
        public DratedexTypeDataVectorCollection APObjValue
        {
            get
            {
                DratedexTypeDataVectorCollection col = new DratedexTypeDataVectorCollection();
                if (this.APObjects != null)
                {
                    foreach (DnpAPObject obj in this.APObjects)
                    {
                        // One entry per object in list order, so the value at position n belongs
                        // to APObjects[n].
                        col.Add(obj.Value);
                    }
                }
                return col;
            }
            set
            {
                int index = 0;
                // Each DratedexTypeDataCollection in value becomes the Value of the object at the
                // same position; surplus objects keep theirs.
                foreach (DratedexTypeDataCollection col in value)
                {
                    while (index >= this.APObjects.Count)
                    {
                        this.APObjects.Add(new DnpAPObject());
                    }
                    this.APObjects[index++].Value = col;
                }
            }
        }


        /// <summary>
        /// Get Application Object value increments used for Responding device simulation.
        /// </summary>
        [Description("Application Layer object increments (RTU Simulation)")]
        [XmlIgnore]
        [Browsable(false)]
        [Category("Application Layer")]
        public DratedexTypeDataVectorCollection APObjIncrement
        {
            get
            {
                DratedexTypeDataVectorCollection col = new DratedexTypeDataVectorCollection();
                if (this.APObjects != null)
                {
                    foreach (DnpAPObject obj in this.APObjects)
                    {
                        col.Add(obj.Increment);
                    }
                }
                return col;
            }
            set
            {
                int index = 0;
                // Works like the APObjValue setter, but fills Increment.
                foreach (DratedexTypeDataCollection col in value)
                {
                    while (index >= this.APObjects.Count)
                    {
                        this.APObjects.Add(new DnpAPObject());
                    }
                    this.APObjects[index++].Increment = col;
                }
            }
        }

        /// <summary>
        /// Get Application Object indexes.
        /// </summary>
        [Category("Application Layer")]
        [Description("Application Layer object indexes")]
        [XmlIgnore]
        [Browsable(false)]
        public LongVectorCollection APObjIndex
        {
            get
            {
                LongVectorCollection col = new LongVectorCollection();
                if (this.APObjects != null)
                {
                    foreach (DnpAPObject obj in this.APObjects)
                    {
                        // Each object's Index list becomes one row of the vector collection.
                        col.Add(obj.Index);
                    }
                }
                return col;
            }
            set
            {
                int index = 0;
                foreach (LongCollection data in value)
                {
                    while (index >= this.APObjects.Count)
                    {
                        this.APObjects.Add(new DnpAPObject());
                    }
                    this.APObjects[index++].Index = data;
                }
            }
        }
        #endregion

        /// <summary>
        /// Appends without any checks; the (apFunction, dnpObject) constructor calls it after the
        /// chain has created the list.
        /// </summary>
        public void AddObject(DnpAPObject dnpObject)
        {
            this.APObjects.Add(dnpObject);
        }

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public ExchangeDnp()
            : base()
        {
            // Replaces whatever base construction put in Values with exactly three Int32.MinValue
            // entries, the value TSDisplayString shows as "*".
            Values.Clear();
            for (int idx = 0; idx < 3; idx++)
            {
                this.Values.Add(Int32.MinValue);
            }

            // These owned objects must exist before the chained constructors run their bodies,
            // because those bodies write into DLControls and APObjects.
            this.DLControls = new IecDLControl();
            this.APFunction = Dnp.APFunction.None;
            this.APControls = new Dnp.APControl();
            this.aPObjects = new DnpAPObjectCollection();
            this.APRelayControl = new DnpRelayControl();
            this.APData = new LongCollection();
        }

        public ExchangeDnp(bool prm, Iec101.DLFunction dlFunction)
            : this()
        {
            // Adds two constant elements, one for the request side and one for the response side.
            this.Items.Add(new TSExchangeElement(Direction.Req, ExchangeElementType.Constant, 0, 3));
            this.Items.Add(new TSExchangeElement(Direction.Rsp, ExchangeElementType.Constant, 0, 3));
            // This works only because this() has just created DLControls; the flag and the
            // function are set on that object.
            this.DLControls.Prm = prm;
            this.DLControls.Function = dlFunction;
        }

        /// <summary>
        /// Chains with prm true and ReqUserData, so ExchangeDnp(f) runs (), then (true,
        /// ReqUserData), then this body.
        /// </summary>
        public ExchangeDnp(Dnp.APFunction apFunction)
            : this(true, Iec101.DLFunction.ReqUserData)
        {
            this.APFunction = apFunction;
        }

        /// <summary>
        /// Adds one more step to the chain: the object is appended only after APFunction has been
        /// set.
        /// </summary>
        public ExchangeDnp(Dnp.APFunction apFunction, DnpAPObject dnpObject)
            : this(apFunction)
        {
            this.AddObject(dnpObject);
        }

        protected ExchangeDnp(ExchangeDnp obj)
            : base(obj)
        {
            // Copies through the byte properties, so DLControl and APControl get new objects built
            // from the source's bytes rather than the source's instances.
            this.DLControl = obj.DLControl;
            this.DLLength = obj.DLLength;
            this.TPHeader = obj.TPHeader;
            this.TPStart = obj.TPStart;
            this.TPStop = obj.TPStop;
            this.APControl = obj.APControl;
            this.APFunction = obj.APFunction;
            // A new list is filled with each object's Clone result, so the copy and the source
            // never share the list.
            this.aPObjects = new DnpAPObjectCollection();
            foreach (DnpAPObject dnpObject in obj.APObjects)
            {
                this.APObjects.Add((DnpAPObject)dnpObject.Clone());
            }
            // Requires the source's APRelayControl and APData to be non-null; the parameterless
            // constructor sets both, but their setters also accept null.
            this.APRelayControl = (DnpRelayControl)obj.APRelayControl.Clone();
            this.APData = (LongCollection)obj.APData.Clone();
        }

        /// <summary>
        /// Goes through the protected copy constructor, which passes this object to the base
        /// constructor before copying this class's fields.
        /// </summary>
        public override object Clone()
        {
            return new ExchangeDnp(this);
        }
        #endregion //Constructors
    }
}
