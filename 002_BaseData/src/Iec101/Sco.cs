using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace BaseData.Iec101
{
    /// <summary>
    /// Single Command Value.
    /// </summary>
    [Serializable, Description("Single Command"), TypeConverter(typeof(ExpandableObjectConverter))]
    public class Sco : ICloneable
    {
        #region [Data Members]
        private byte sco;
        #endregion

        #region [Public Properties]
        /// <summary>
        /// Gets/Sets the command state bit SCS.
        /// </summary>
        [Description("Single command state"), PropertyValueDisplayedAs("Off", "On")]
        public Scs Scs
        {
            get { return (Scs)(sco & 1); }
            set { sco &= 0xFE; sco |= (byte)((byte)(int)value & 1); }
        }

        /// <summary>
        /// Gets/Sets the additional definition QOC of the output command.
        /// </summary>
        [Description("Qualifier of Command")]
        public Qoc Qoc
        {
            get { return new Qoc((byte)((sco & 0xFC) >> 2)); }
            set { sco &= 0x03; sco |= (byte)((byte)value << 2 & 0xFC); }
        }
        #endregion

        #region [Constructor(s)]
        /// <summary>
        /// Initializes a new <see cref="Sco"/> class.
        /// </summary>
        public Sco() : base()
        {
        }

        /// <summary>
        /// Initializes a new <see cref="Sco"/> class.
        /// </summary>
        public Sco(Scs scs, Qoc qoc) : this()
        {
            this.Scs = scs;
            this.Qoc = qoc;
        }

        /// <summary>
        /// Initializes a new <see cref="Sco"/> foolowing simple byte array;
        /// needed for deserializing the object.
        /// </summary>
        /// <param name="sco">Single Command value.</param>
        public Sco(byte sco) : base()
        {
            this.sco = sco;
        }

        /// <summary>
        /// hidden copy constructor.
        /// </summary>
        /// <param name="obj">Source Sco object to copy from.</param>
        protected Sco(Sco obj) : base()
        {
            this.sco = obj.sco;
        }

        /// <summary>
        /// Gets the byte value of this Sco.
        /// </summary>
        /// <param name="value">A Sco struct.</param>
        /// <returns>Returns the byte value.</returns>
        public static implicit operator byte(Sco value)
        {
            return value.sco;
        }

        /// <summary>
        /// Gets the byte value of this Sco.
        /// </summary>
        /// <param name="value">A Sco struct.</param>
        /// <returns>Returns the byte value.</returns>
        public static long ToByte(Sco value)
        {
            return (byte)value;
        }
        #endregion

        #region [ICloneable]
        /// <summary>
        /// Creates a new instance of type <see cref="Sco"/>.
        /// </summary>
        /// <returns>A <see cref="Sco"/> type of object.</returns>
        public object Clone()
        {
            return new Sco( this );
        }
        #endregion
    }
}
