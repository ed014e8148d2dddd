using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace BaseData.Iec101
{
    /// <summary>
    /// Set Point Command Qualifier Value.
    /// </summary>
    [Serializable, Description("Set Point Command")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Qos : ICloneable
    {
        #region [Data Members]
        private byte qos;
        #endregion

        #region [Public Properties]
        /// <summary>
        /// Gets/Sets the qualifier (QL) for output command and their values.
        /// </summary>
        [Description("Qualifier of set point command")]
        public byte QL
        {
            get { return (byte)(qos & 0x7F); }
            set { qos &= 0x80; qos |= (byte)(value & 0x7F); }
        }

        /// <summary>
        /// Gets/Sets the considering if select or execute.
        /// </summary>
        [Description("Select Execute")]
        [PropertyValueDisplayedAs("Select", "Execute")]
        public SE SE
        {
            get { return (SE)((qos & 0x80) >> 7); }
            set { qos &= 0x7F; qos |= (byte)((byte)(int)value << 7 & 0x80); }
        }
        #endregion

        #region [Constructor(s)]
        /// <summary>
        /// Initializes a new <see cref="Qos"/> class.
        /// </summary>
        public Qos() : base()
        {
        }

        /// <summary>
        /// Initializes a new <see cref="Qos"/> class.
        /// </summary>
        /// <param name="ql">Qualifier of set point command.</param>
        /// <param name="se">Select Execute value.</param>
        public Qos(byte ql, SE se)
            : this()
        {
            this.QL = ql;
            this.SE = se;
        }

        /// <summary>
        /// Initializes a new <see cref="Qos"/> foolowing simple byte array;
        /// needed for deserializing the object.
        /// </summary>
        /// <param name="qos">Set Point Command Qualifier.</param>
        public Qos(byte qos) : base()
        {
            this.qos = qos;
        }

        /// <summary>
        /// Hidden copy constructor.
        /// </summary>
        /// <param name="obj">Source Qos object to copy from.</param>
        protected Qos(Qos obj) : base()
        {
            this.qos = obj.qos;
        }

        /// <summary>
        /// Gets the byte value of this Qos.
        /// </summary>
        /// <param name="value">A Qos struct.</param>
        /// <returns>Returns the byte value.</returns>
        public static implicit operator byte(Qos value)
        {
            return value.qos;
        }

        /// <summary>
        /// Gets the byte value of this Qos.
        /// </summary>
        /// <param name="value">A Qos struct.</param>
        /// <returns>Returns the byte value.</returns>
        public static long ToByte(Qos value)
        {
            return (byte)value;
        }
        #endregion

        #region [ICloneable]
        /// <summary>
        /// Creates a new instance of type <see cref="Qos"/>.
        /// </summary>
        /// <returns>A <see cref="Qos"/> type of object.</returns>
        public object Clone()
        {
            return new Qos(this);
        }
        #endregion
    }
}
