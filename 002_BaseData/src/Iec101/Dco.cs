using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace BaseData.Iec101
{
    /// <summary>
    /// Double Command Value.
    /// </summary>
    [Serializable, Description("Double Command"), TypeConverter(typeof(ExpandableObjectConverter))]
    public class Dco : ICloneable
    {
        #region [Data Members]
        private byte dco;
        #endregion

        #region [Public Properties]
        /// <summary>
        /// Gets/Sets the command state bit DCS.
        /// </summary>
        [Description("Double command state")]
        [PropertyValueDisplayedAs("Not Permitted", "Off", "On", "Not Permitted")]
        public Dcs Dcs
        {
            get { return (Dcs)(dco & 3); }
            set { dco &= 0xFC; dco |= (byte)((byte)(int)value & 3); }
        }

        /// <summary>
        /// Gets/Sets the additional definition QOC of the output command.
        /// </summary>
        [Description("Qualifier of Command")]
        public Qoc Qoc
        {
            get { return new Qoc((byte)((dco & 0xFC) >> 2)); }
            set { dco &= 0x03; dco |= (byte)((byte)value << 2 & 0xFC); }
        }
        #endregion

        #region [Constructor(s)]
        /// <summary>
        /// Initializes a new <see cref="Dco"/> class.
        /// </summary>
        public Dco() : base()
        {
        }

        /// <summary>
        /// Initializes a new <see cref="Dco"/> class.
        /// </summary>
        public Dco(Dcs dcs, Qoc qoc) : this()
        {
            this.Dcs = dcs;
            this.Qoc = qoc;
        }

        /// <summary>
        /// Initializes a new <see cref="Dco"/> foolowing simple byte array;
        /// needed for deserializing the object.
        /// </summary>
        /// <param name="dco">Double Command value.</param>
        public Dco(byte dco) : base()
        {
            this.dco = dco;
        }

        /// <summary>
        /// hidden copy constructor.
        /// </summary>
        /// <param name="obj">Source Dco object to copy from.</param>
        protected Dco(Dco obj) : base()
        {
            this.dco = obj.dco;
        }

        /// <summary>
        /// Gets the byte value of this Dco.
        /// </summary>
        /// <param name="value">A Dco struct.</param>
        /// <returns>Returns the byte value.</returns>
        public static implicit operator byte(Dco value)
        {
            return value.dco;
        }

        /// <summary>
        /// Gets the byte value of this Dco.
        /// </summary>
        /// <param name="value">A Dco struct.</param>
        /// <returns>Returns the byte value.</returns>
        public static long ToByte(Dco value)
        {
            return (byte)value;
        }
        #endregion

        #region [ICloneable]
        /// <summary>
        /// Creates a new instance of type <see cref="Dco"/>.
        /// </summary>
        /// <returns>A <see cref="Dco"/> type of object.</returns>
        public object Clone()
        {
            return new Dco( this );
        }
        #endregion
    }
}
