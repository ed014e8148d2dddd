using System;
using System.ComponentModel;

namespace BaseData.Iec101
{
    /// <summary>
    /// Qualifier of Counter Interrogation value.
    /// </summary>
    [Serializable, Description("Qualifier of Counter Interrogation"), TypeConverter(typeof(ExpandableObjectConverter))]
    public class Qcc : ICloneable
    {
        #region [Data Members]
        private byte qcc;
        #endregion

        #region [Public Properties]
        /// <summary>
        /// Gets/Sets the counter interrogation request (RQT).
        /// </summary>
        [Description("Qualifier of Counter Interrogation Request")]
        public Rqt Rqt
        {
            get { return (Rqt)(qcc & 0x3F); }
            set { qcc &= 0xC0; qcc |= (byte)((byte)(int)value & 0x3F); }
        }

        /// <summary>
        /// Gets/Sets the counter interrogation freeze (FRZ).
        /// </summary>
        [Description("Qualifier of Counter Interrogation Freeze")]
        public Frz Frz
        {
            get { return (Frz)((qcc & 0xC0) >> 6); }
            set { qcc &= 0x3F; qcc |= (byte)((byte)(int)value << 6 & 0xC0); }
        }
        #endregion

        #region [Constructor(s)]
        /// <summary>
        /// Initializes a new <see cref="Qcc"/> class.
        /// </summary>
        public Qcc() : base()
        {
        }

        /// <summary>
        /// Initializes a new <see cref="Qcc"/> class.
        /// </summary>
        public Qcc(Rqt rqt, Frz frz) : this()
        {
            this.Rqt = rqt;
            this.Frz = frz;
        }

        /// <summary>
        /// Initializes a new <see cref="Qcc"/> foolowing simple byte array;
        /// needed for deserializing the object.
        /// </summary>
        /// <param name="qcc">Qualifier of Counter Interrogation value.</param>
        public Qcc(byte qcc) : base()
        {
            this.qcc = qcc;
        }

        /// <summary>
        /// Hidden copy constructor.
        /// </summary>
        /// <param name="obj">Source Qcc object to copy from. </param>
        protected Qcc(Qcc obj) : base()
        {
            this.qcc = obj.qcc;
        }

        /// <summary>
        /// Gets the byte value of this Qcc.
        /// </summary>
        /// <param name="value">A Qcc struct.</param>
        /// <returns>Returns the byte value.</returns>
        public static implicit operator byte(Qcc value)
        {
            return value.qcc;
        }

        /// <summary>
        /// Gets the byte value of this Qcc.
        /// </summary>
        /// <param name="value">A Qcc struct.</param>
        /// <returns>Returns the byte value.</returns>
        public static long ToByte(Qcc value)
        {
            return (byte)value;
        }
        #endregion

        #region [ICloneable]
        /// <summary>
        /// Creates a new instance of type <see cref="Qcc"/>.
        /// </summary>
        /// <returns>A <see cref="Qcc"/> type of object.</returns>
        public object Clone()
        {
            return new Qcc(this);
        }
        #endregion
    }
}
