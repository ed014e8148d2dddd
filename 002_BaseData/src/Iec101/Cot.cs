using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace BaseData.Iec101
{
    /// <summary>
    /// Cause of transmission Qualifier.
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Cot : ICloneable
    {
        #region [Data Members]
        private byte cot;
        #endregion

        #region [Public Properties]
        /// <summary>
        /// Gets/Sets the test bit.
        /// </summary>
        [Browsable( false ), DisplayName("T (Test)"), Description("T (Test)")]
        public bool Test
        {
            get { return (cot & 0x80) == 0x80; }
            set { cot &= 0x7F; if (value) cot |= 0x80; }
        }

        /// <summary>
        /// Gets/Sets the positive and negative bit.
        /// </summary>
        [DisplayName("P/N"), Description("PN (Positice/Negative Confirm)"), Browsable( false )]
        public bool PN
        {
            get { return (cot & 0x40) == 0x40; }
            set { cot &= 0xBF; if (value) cot |= 0x40; }
        }

        /// <summary>
        /// Gets/Sets the cause of transmission bit.
        /// </summary>
        [DisplayName("Cause of Transmission"), Description("Cause of Transmission")]
        public Cause Cause
        {
            get { return (Cause)(cot & 0x3F); }
            set { cot &= 0xC0; cot |= (byte)((byte)(int)value & 0x3F); }
        }

        /// <summary>
        /// Gets/Sets the cause of transmission bit.
        /// </summary>
        [DisplayName("Cause of Transmission"), Description("Cause of Transmission")]
        public byte APCause
        {
            get { return (byte)(cot & 0x3F); }
            set { cot &= 0xC0; cot |= (byte)(value & 0x3F); }
        }
        #endregion

        #region [Constructor(s)]
        /// <summary>
        /// Initializes a new <see cref="Cot"/> class.
        /// </summary>
        public Cot() : base()
        {
        }

        /// <summary>
        /// Initializes a new <see cref="Cot"/> class.
        /// </summary>
        /// <param name="cause">Cause if Transmission Enum.</param>
        public Cot(Cause cause) : this()
        {
            this.Cause = cause;
        }

        /// <summary>
        /// Initializes a new <see cref="Cot"/> class.
        /// </summary>
        /// <param name="positive">True is positive and false is negative.</param>
        /// <param name="cause">Cause of Transmission Enum.</param>
        public Cot(bool positive, Cause cause) : this(cause)
        {
            this.PN = positive;
        }

        /// <summary>
        /// Initializes a new <see cref="Cot"/> foolowing simple byte array;
        /// needed for deserializing the object.
        /// </summary>
        /// <param name="cot">Cause of Transmission value.</param>
        public Cot(byte cot) : base()
        {
            this.cot = cot;
        }

        /// <summary>
        /// Initializes a new <see cref="Cot"/> foolowing simple byte array;
        /// needed for deserializing the object.
        /// </summary>
        /// <param name="positive">True is positive and false is negative.</param>
        /// <param name="cause">Cause of Transmission value.</param>
        public Cot(bool positive, byte cause) : this(cause)
        {
            this.PN = positive;
        }

        /// <summary>
        /// Hidden copy constructor.
        /// </summary>
        /// <param name="obj">Source Cot object to copy from.</param>
        protected Cot(Cot obj) : base()
        {
            this.cot = obj.cot;
        }

        /// <summary>
        /// Gets the byte value of this Cot.
        /// </summary>
        /// <param name="value">A Cot struct.</param>
        /// <returns>Returns the byte value.</returns>
        public static implicit operator byte(Cot value)
        {
            return value.cot;
        }

        /// <summary>
        /// Gets the byte value of this Cot.
        /// </summary>
        /// <param name="value">A Cot struct.</param>
        /// <returns>Returns the interger value.</returns>
        public static long ToByte(Cot value)
        {
            return (byte)value;
        }
        #endregion

        #region [ICloneable]
        /// <summary>
        /// Creates a new instance of type <see cref="Cot"/>.
        /// </summary>
        /// <returns>A <see cref="Cot"/> type of object.</returns>
        public object Clone()
        {
            return new Cot(this);
        }
        #endregion
    }
}
