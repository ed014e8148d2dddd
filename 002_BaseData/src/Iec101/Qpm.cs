using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace BaseData.Iec101
{
    /// <summary>
    /// Qualifier of parameter of measured values Value.
    /// </summary>
    [Serializable, Description("Qualifier of parameter of measured values"), TypeConverter(typeof(ExpandableObjectConverter))]
    public class Qpm : ICloneable
    {
        #region [Data Members]
        private byte qpm;
        #endregion

        #region [Public Properties]
        /// <summary>
        /// Gets/Sets the kind of parameter (KPA).
        /// </summary>
        [Description("Kind of Parameter")]
        public Kpa Kpa
        {
            get { return (Kpa)(qpm & 0x3F); }
            set { qpm &= 0xC0; qpm |= (byte)((byte)(int)value & 0x3F); }
        }

        /// <summary>
        /// Gets/Sets the local parameter change bit (LPC).
        /// </summary>
        [Description("Local Parameter Change")]
        public Lpc Lpc
        {
            get { return (Lpc)((qpm & 0x40) >> 6); }
            set { qpm &= 0xBF; qpm |= (byte)((byte)(int)value << 6 & 0x40); }
        }

        /// <summary>
        /// Gets/Sets the parameter in operation bit (POP).
        /// </summary>
        [Description("Parameter in Operation")]
        public Pop Pop
        {
            get { return (Pop)((qpm & 0x80) >> 7); }
            set { qpm &= 0x7F; qpm |= (byte)((byte)(int)value << 7 & 0x80); }
        }
        #endregion

        #region [Constructor(s)]
        /// <summary>
        /// Initializes a new <see cref="Qpm"/> class.
        /// </summary>
        public Qpm() : base()
        {
        }

        /// <summary>
        /// Initializes a new <see cref="Qpm"/> class.
        /// </summary>
        public Qpm(Kpa kpa, Lpc lpc, Pop pop) : this()
        {
            this.Kpa = kpa;
            this.Lpc = lpc;
            this.Pop = pop;
        }

        /// <summary>
        /// Initializes a new <see cref="Qpm"/> foolowing simple byte array;
        /// needed for deserializing the object.
        /// </summary>
        /// <param name="qpm">Qualifier of parameter of measured values value.</param>
        public Qpm(byte qpm) : base()
        {
            this.qpm = qpm;
        }

        /// <summary>
        /// Hidden copy constructor.
        /// </summary>
        /// <param name="obj">Source Qpm object to copy from.</param>
        protected Qpm(Qpm obj) : base()
        {
            this.qpm = obj.qpm;
        }

        /// <summary>
        /// Gets the byte value of this Qpm.
        /// </summary>
        /// <param name="value">A Qpm struct.</param>
        /// <returns>Returns the byte value.</returns>
        public static implicit operator byte(Qpm value)
        {
            return value.qpm;
        }

        /// <summary>
        /// Gets the byte value of this Qpm.
        /// </summary>
        /// <param name="value">A Qpm struct.</param>
        /// <returns>Returns the byte value.</returns>
        public static long ToByte(Qpm value)
        {
            return (byte)value;
        }
        #endregion

        #region [ICloneable]
        /// <summary>
        /// Creates a new instance of type <see cref="Qpm"/>.
        /// </summary>
        /// <returns>A <see cref="Qpm"/> type of object.</returns>
        public object Clone()
        {
            return new Qpm( this );
        }
        #endregion
    }
}
