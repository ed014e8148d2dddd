using System;
using System.ComponentModel;
using System.Xml.Serialization;
using BaseData.Iec103;

namespace BaseData
{
    /// <summary>
    /// Application Generic Data
    /// </summary>
    [Serializable()]
    [XmlType(TypeName = "APGenericData")]
    public class IecAPGenericData : System.ICloneable
    {
        private Gin gin;

        /// <summary>
        /// Gets or sets the generic identification number.
        /// </summary>
        [XmlIgnore()]
        [DisplayName("GIN")]
        [Category("Application Service Data Unit (ASDU)")]
        [Description("Generic identification number")]
        public Iec103.Gin Gin
        {
            get { return gin; }
            set { gin = value; }
        }

        private Kod kod;

        /// <summary>
        /// Gets or sets the kind of description.
        /// </summary>
        [XmlIgnore()]
        [DisplayName("KOD")]
        [Category("Application Service Data Unit (ASDU)")]
        [Description("Kind of Description")]
        public Iec103.Kod Kod
        {
            get { return kod; }
            set { kod = value; }
        }

        private Gdd gdd;

        /// <summary>
        /// Gets or sets the generic data description.
        /// </summary>
        [XmlIgnore()]
        [DisplayName("GDD")]
        [Category("Application Service Data Unit (ASDU)")]
        [Description("Generic Data Description")]
        public Iec103.Gdd Gdd
        {
            get { return gdd; }
            set { gdd = value; }
        }

        private DratedexTypeData gid;

        /// <summary>
        /// Gets or sets the generic identification data.
        /// </summary>
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("GID")]
        [Description("Generic Identification Data")]
        public DratedexTypeData Gid
        {
            get { return gid; }
            set { gid = value; }
        }

        /// <summary>
        /// Gets or sets the generic identification number as a raw value.
        /// </summary>
        [Browsable(false)]
        [XmlAttribute()]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("GIN")]
        [Description("Generic identification number")]
        public ushort APGin
        {
            get { return (ushort)gin; }
            set { gin = new Gin(value); }
        }

        /// <summary>
        /// Gets or sets the kind of description as a raw value.
        /// </summary>
        [Browsable(false)]
        [XmlAttribute()]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("KOD")]
        [Description("Kind of Description")]
        public byte APKod
        {
            get { return (byte)kod; }
            set { kod = (Kod)value; }
        }

        /// <summary>
        /// Gets or sets the generic data description as a raw value.
        /// </summary>
        [Browsable(false)]
        [XmlAttribute()]
        [Category("Application Service Data Unit (ASDU)")]
        [DisplayName("GDD")]
        [Description("Generic Data Description")]
        public uint APGdd
        {
            get { return (uint)gdd; }
            set { gdd = new Gdd(value); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IecAPGenericData"/> class.
        /// </summary>
        public IecAPGenericData()
        {
            this.Gin = new Gin();
            this.Gdd = new Gdd();
            this.Gid = new DratedexTypeData(0);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IecAPGenericData"/> class.
        /// </summary>
        /// <param name="gin">The gin.</param>
        /// <param name="kod">The kod.</param>
        /// <param name="gdd">The gdd.</param>
        /// <param name="gid">The gid.</param>
        public IecAPGenericData(Gin gin, Kod kod, Gdd gdd, DratedexTypeData gid)
        {
            this.Gin = gin;
            this.Kod = kod;
            this.Gdd = gdd;
            this.Gid = gid;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IecAPGenericData"/> class.
        /// </summary>
        /// <param name="obj">The obj.</param>
        protected IecAPGenericData(IecAPGenericData obj)
            : this()
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException("obj");
            }//if

            this.Gin = (Gin)obj.Gin.Clone();
            this.Kod = obj.Kod;
            this.Gdd = (Gdd)obj.Gdd.Clone();
            this.Gid = (DratedexTypeData)obj.Gid.Clone();
        }

        #region ICloneable メンバ

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public object Clone()
        {
            return new IecAPGenericData(this);
        }

        #endregion
    }

    /// <summary>
    /// IecAPGenericData collection class.
    /// </summary>
    [Serializable()]
    public class IecAPGenericDataCollection : ListCollection<IecAPGenericData>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IecAPGenericDataCollection"/> class.
        /// </summary>
        public IecAPGenericDataCollection() : base() { }
    }
}
