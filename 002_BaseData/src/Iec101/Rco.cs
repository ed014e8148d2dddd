using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace BaseData.Iec101
{
    /// <summary>
    /// Regulating Step Command Value.
    /// </summary>
    [Serializable, Description("Regulating Step Command"), TypeConverter(typeof(ExpandableObjectConverter))]
    public class Rco : ICloneable
    {
        #region [Data Members]
        private byte rco;
        #endregion

        #region [Public Properties]
        /// <summary>
        /// Gets/Sets the command state bits RCS.
        /// </summary>
        [Description("Regulating Step command state")]
        [PropertyValueDisplayedAs("Not Permitted", "Off", "On", "Not Permitted")]
        public Rcs Rcs
        {
            get { return (Rcs)(rco & 3); }
            set { rco &= 0xFC; rco |= (byte)((byte)(int)value & 3); }
        }

        /// <summary>
        /// Gets/Sets the additional definition QOC of the output command.
        /// </summary>
        [Description("Qualifier of Command")]
        public Qoc Qoc
        {
            get { return new Qoc((byte)((rco & 0xFC) >> 2)); }
            set { rco &= 0x03; rco |= (byte)((byte)value << 2 & 0xFC); }
        }
        #endregion

        #region [Constructor(s)]
        /// <summary>
        /// Initializes a new <see cref="Rco"/> class.
        /// </summary>
        public Rco() : base()
        {
        }

        /// <summary>
        /// Initializes a new <see cref="Rco"/> class.
        /// </summary>
        /// <param name="rcs">Rcs enumeration.</param>
        /// <param name="qoc">Qoc value.</param>
        public Rco(Rcs rcs, Qoc qoc) : this()
        {
            this.Rcs = rcs;
            this.Qoc = qoc;
        }

        /// <summary>
        /// Initializes a new <see cref="Rco"/> foolowing simple byte array;
        /// needed for deserializing the object.
        /// </summary>
        /// <param name="rco">Regulating Step Command value.</param>
        public Rco(byte rco) : base()
        {
            this.rco = rco;
        }

        /// <summary>
        /// Hidden copy constructor.
        /// </summary>
        /// <param name="obj">Source Rco object to copy from.</param>
        protected Rco(Rco obj) : base()
        {
            this.rco = obj.rco;
        }

        /// <summary>
        /// Gets the byte value of this Rco.
        /// </summary>
        /// <param name="value">A Rco struct.</param>
        /// <returns>Returns the byte value.</returns>
        public static implicit operator byte(Rco value)
        {
            return value.rco;
        }

        /// <summary>
        /// Gets the byte value of this Rco.
        /// </summary>
        /// <param name="value">A Rco struct.</param>
        /// <returns>Returns the byte value.</returns>
        public static long ToByte(Rco value)
        {
            return (byte)value;
        }
        #endregion

        #region [ICloneable]
        /// <summary>
        /// Creates a new instance of type <see cref="Rco"/>.
        /// </summary>
        /// <returns>A <see cref="Rco"/> type of object.</returns>
        public object Clone()
        {
            return new Rco(this);
        }
        #endregion
    }
}
