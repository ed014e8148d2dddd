using System;
using System.ComponentModel;
using System.Xml.Serialization;
using BaseData.Iec103;

namespace BaseData
{
    /// <summary>
    /// IEC60870-5-103~ user data exchange application sevice data unit.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName = "TSExchangeIEC103")]
    public class ExchangeIec103 : ExchangeIec, System.ICloneable
    {
        #region Iec103Attributes

        private int apFun;

        /// <summary>
        /// Gets or sets the function type.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(int), "-2147483648")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("Function Type")]
        [Description("Select information object identifier function type.")]
        public int APFun
        {
            get { return apFun; }
            set { apFun = value; }
        }

        private int apInf;

        /// <summary>
        /// Gets or sets the information number.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(int), "-2147483648")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("Information Number")]
        [Description("Select information object identifier information number.")]
        public int APInf
        {
            get { return apInf; }
            set { apInf = value; }
        }

        private ushort apRet = 0;

        /// <summary>
        /// Gets or sets the relative time.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(ushort), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("RET")]
        [Description("Enter information object relative time.")]
        public ushort APRet
        {
            get { return apRet; }
            set { apRet = value; }
        }

        private ushort apFan = 0;

        /// <summary>
        /// Gets or sets the fault number.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(ushort), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("FAN")]
        [Description("Enter information object fault number.")]
        public ushort APFan
        {
            get { return apFan; }
            set { apFan = value; }
        }

        private byte apScn;

        /// <summary>
        /// Gets or sets the scan number.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(byte), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("SCN")]
        [Description("Enter information object scan number.")]
        public byte APScn
        {
            get { return apScn; }
            set { apScn = value; }
        }

        private byte apSin;

        /// <summary>
        /// Gets or sets the supplementary information.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(byte), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("SIN")]
        [Description("Enter information object supplementary information.")]
        public byte APSin
        {
            get { return apSin; }
            set { apSin = value; }
        }

        private byte apRii;

        /// <summary>
        /// Gets or sets the return information identifier.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(byte), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("RII")]
        [Description("Enter information object return information identifier.")]
        public byte APRii
        {
            get { return apRii; }
            set { apRii = value; }
        }

        private byte apToo;

        /// <summary>
        /// Gets or sets the type of order.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(byte), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("TOO")]
        [Description("Enter information object type of order.")]
        public byte APToo
        {
            get { return apToo; }
            set { apToo = value; }
        }

        private byte apTov;

        /// <summary>
        /// Gets or sets the type of disturbance values.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(byte), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("TOV")]
        [Description("Enter information object type of distrubance values.")]
        public byte APTov
        {
            get { return apTov; }
            set { apTov = value; }
        }

        private byte apAcc;

        /// <summary>
        /// Gets or sets the actual channel.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(byte), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("ACC")]
        [Description("Enter information object actual channel.")]
        public byte APAcc
        {
            get { return apAcc; }
            set { apAcc = value; }
        }

        private ushort apNof = 0;

        /// <summary>
        /// Gets or sets the number of grid faults.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(ushort), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("NOF")]
        [Description("Enter information object number of grid faults.")]
        public ushort APNof
        {
            get { return apNof; }
            set { apNof = value; }
        }

        private byte apNoc;

        /// <summary>
        /// Gets or sets the number of channels.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(byte), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("NOC")]
        [Description("Enter information object number of channels.")]
        public byte APNoc
        {
            get { return apNoc; }
            set { apNoc = value; }
        }

        private ushort apNoe;

        /// <summary>
        /// Gets or sets the number of information elements of a channel.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(ushort), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("NOE")]
        [Description("Enter information object number information elements of a channel.")]
        public ushort APNoe
        {
            get { return apNoe; }
            set { apNoe = value; }
        }

        private ushort apInt;

        /// <summary>
        /// Gets or sets the interval between information elements.
        /// </summary>
        [XmlAttribute(AttributeName = "APInt")]
        [DefaultValue(typeof(ushort), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("INT")]
        [Description("Enter information object interval between information elements.")]
        public ushort APInterval
        {
            get { return apInt; }
            set { apInt = value; }
        }

        private byte apNot;

        /// <summary>
        /// Gets or sets the number of time points.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(byte), "0")]
        public byte APNot
        {
            get { return apNot; }
            set { apNot = value; }
        }

        private ushort apTap;

        /// <summary>
        /// Gets or sets the time points.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(ushort), "0")]
        public ushort APTap
        {
            get { return apTap; }
            set { apTap = value; }
        }

        private byte apNdv;

        /// <summary>
        /// Gets or sets the number of relevant disturbance values per ASDU.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(byte), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("NDV")]
        [Description("Enter information object number of relevant disturbance values per ASDU.")]
        public byte APNdv
        {
            get { return apNdv; }
            set { apNdv = value; }
        }

        private ushort apNfe;

        /// <summary>
        /// Gets or sets the number of the first information element of the ASDU.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(ushort), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("NFE")]
        [Description("Enter information object number of the ASDU first information element.")]
        public ushort APNfe
        {
            get { return apNfe; }
            set { apNfe = value; }
        }

        private float apRpv;

        /// <summary>
        /// Gets or sets the rated primary value.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(float), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("RPV")]
        [Description("Enter information object rated primary value.")]
        public float APRpv
        {
            get { return apRpv; }
            set { apRpv = value; }
        }

        private float apRsv;

        /// <summary>
        /// Gets or sets the rated secondary value.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(float), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("RSV")]
        [Description("Enter information object rated secondary value.")]
        public float APRsv
        {
            get { return apRsv; }
            set { apRsv = value; }
        }

        private float apRfa;

        /// <summary>
        /// Gets or sets the reference factor.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(float), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("RFA")]
        [Description("Enter information object reference factor.")]
        public float APRfa
        {
            get { return apRfa; }
            set { apRfa = value; }
        }

        private byte apNgd;

        /// <summary>
        /// Gets or sets the number of generic datasets.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(byte), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("NGD")]
        [Description("Enter information object number of generic datasets.")]
        public byte APNgd
        {
            get { return apNgd; }
            set { apNgd = value; }
        }

        private byte apNde;

        /// <summary>
        /// Gets or sets the number of descriptive elements.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(byte), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("NDE")]
        [Description("Enter information object number of descriptive elements.")]
        public byte APNde
        {
            get { return apNde; }
            set { apNde = value; }
        }

        private byte apNog;

        /// <summary>
        /// Gets or sets the number of generic identifications.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(byte), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("NOG")]
        [Description("Enter information object number of generic identifications.")]
        public byte APNog
        {
            get { return apNog; }
            set { apNog = value; }
        }

        private LongCollection apSdv;

        /// <summary>
        /// Gets the single disturbance values.
        /// </summary>
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("SDV")]
        [Description("Enter single disturbance value.")]
        public LongCollection APSdvCollection
        {
            get { return apSdv; }
        }

        private Gin gin;

        /// <summary>
        /// Gets or sets the generic identification number as a raw value.
        /// </summary>
        [XmlAttribute()]
        [DefaultValue(typeof(ushort), "0")]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("GIN")]
        [Description("Enter generic identification number.")]
        public ushort APGin
        {
            get { return (ushort)gin; }
            set { gin = new Gin(value); }
        }

        /// <summary>
        /// Gets or sets the generic identification number.
        /// </summary>
        [XmlIgnore()]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("GIN")]
        [Description("Enter generic identification number.")]
        public Gin Gin
        {
            get { return gin; }
            set { gin = value; }
        }

        #endregion

        private IecAPGenericDataCollection genericDataCollection;

        /// <summary>
        /// Generic kind of description generic identification number and generic data description.
        /// </summary>
        public IecAPGenericDataCollection APGenericDataCollection
        {
            get { return genericDataCollection; }
        }

        /// <summary>
        /// Generic identification number collection.
        /// </summary>
        [XmlIgnore()]
        public LongCollection APGinCollection
        {
            get
            {
                LongCollection ginCollection = new LongCollection();

                if (this.APGenericDataCollection != null)
                {
                    foreach(IecAPGenericData m in this.APGenericDataCollection)
                    {
                        ginCollection.Add(m.APGin);
                    }//foreach
                }//if

                return ginCollection;
            }
        }

        /// <summary>
        /// Descriptive Elements collection.
        /// </summary>
        [XmlIgnore()]
        public LongCollection APKodCollection
        {
            get
            {
                LongCollection kodCollection = new LongCollection();

                if (this.APGenericDataCollection != null)
                {
                    foreach (IecAPGenericData m in this.APGenericDataCollection)
                    {
                        kodCollection.Add(m.APKod);
                    }//foreach
                }//if

                return kodCollection;
            }
        }

        /// <summary>
        /// Generic data description collection.
        /// </summary>
        [XmlIgnore()]
        public LongCollection APGddCollection
        {
            get
            {
                LongCollection gddCollection = new LongCollection();

                if (this.APGenericDataCollection != null)
                {
                    foreach (IecAPGenericData m in this.APGenericDataCollection)
                    {
                        gddCollection.Add((int)m.APGdd);
                    }//foreach
                }//if

                return gddCollection;
            }
        }

        /// <summary>
        /// Generic identification data collection.
        /// </summary>
        [XmlIgnore()]
        public DratedexTypeDataCollection APGidCollection
        {
            get
            {
                DratedexTypeDataCollection gidCollection = new DratedexTypeDataCollection();

                if (this.APGenericDataCollection != null)
                {
                    foreach (IecAPGenericData m in this.APGenericDataCollection)
                    {
                        gidCollection.Add(m.Gid);
                    }//foreach
                }//if

                return gidCollection;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeIec103"/> class.
        /// </summary>
        public ExchangeIec103()
            : base()
        {
            this.APFun = int.MinValue;
            this.APInf = int.MinValue;
            apSdv = new LongCollection();
            this.Gin = new Gin();
            genericDataCollection = new IecAPGenericDataCollection();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeIec103"/> class.
        /// </summary>
        /// <param name="obj">The obj.</param>
        protected ExchangeIec103(ExchangeIec103 obj)
            : base(obj)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException("obj");
            }//if

            this.APFun = obj.APFun;
            this.APInf = obj.APInf;
            this.APRet = obj.APRet;
            this.APFan = obj.APFan;
            this.APScn = obj.APScn;
            this.APSin = obj.APSin;
            this.APRii = obj.APRii;
            this.APToo = obj.APToo;
            this.APTov = obj.APTov;
            this.APAcc = obj.APAcc;
            this.APNof = obj.APNof;
            this.APNoc = obj.APNoc;
            this.APNoe = obj.APNoe;
            this.APInterval = obj.APInterval;
            this.APNot = obj.APNot;
            this.APTap = obj.APTap;
            this.APNdv = obj.APNdv;
            this.APNfe = obj.APNfe;
            this.APRpv = obj.APRpv;
            this.APRsv = obj.APRsv;
            this.APRfa = obj.APRfa;
            this.APNgd = obj.APNgd;
            this.APNde = obj.APNde;
            this.APNog = obj.APNog;

            this.apSdv = new LongCollection();
            foreach (int v in obj.APSdvCollection)
            {
                this.APSdvCollection.Add(v);
            }//foreach

            this.Gin = (Gin)obj.Gin.Clone();

            this.genericDataCollection = new IecAPGenericDataCollection();
            foreach (IecAPGenericData item in obj.APGenericDataCollection)
            {
                this.APGenericDataCollection.Add((IecAPGenericData)item.Clone());
            }//foreach
        }

        #region ICloneable メンバ

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            return new ExchangeIec103(this);
        }
        #endregion
    }
}
