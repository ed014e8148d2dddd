using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace BaseData.Iec101
{
    /// <summary>
    /// Qualifier of Command Value.
    /// </summary>
    [Serializable, Description("Qualifier of Command"), TypeConverter(typeof(ExpandableObjectConverter))]
    public class Qoc : ICloneable
    {
        #region [Data Members]
        private byte qoc;
        #endregion

        #region [Public Properties]
        /// <summary>
        /// Gets/Sets the qualifier (QU) for output command and their values.
        /// </summary>
        [Description("Qualifier of Command")]
        public QU QU
        {
            get { return (QU)(qoc & 0x1F); }
            set { qoc &= 0xE0; qoc |= (byte)((byte)(int)value & 0x1F); }
        }

        /// <summary>
        /// Gets/Sets the considering if select or execute.
        /// </summary>
        [PropertyValueDisplayedAs("Select", "Execute"), Description("Select Execute")]
        public SE SE
        {
            get { return (SE)((qoc & 0x20) >> 5); }
            set { qoc &= 0x1F; qoc |= (byte)((byte)(int)value << 5 & 0x20); }
        }
        #endregion

        #region [Constructor(s)]
        /// <summary>
        /// Initializes a new <see cref="Qoc"/> class.
        /// </summary>
        public Qoc() : base()
        {
        }

        /// <summary>
        /// Initializes a new <see cref="Qoc"/> class.
        /// </summary>
        public Qoc(QU qu, SE se) : this()
        {
            this.QU = qu;
            this.SE = se;
        }

        /// <summary>
        /// Initializes a new <see cref="Qoc"/> foolowing simple byte array;
        /// needed for deserializing the object.
        /// </summary>
        /// <param name="qoc">Qualifier of Command value.</param>
        public Qoc(byte qoc) : base()
        {
            this.qoc = qoc;
        }

        /// <summary>
        /// hidden copy constructor.
        /// </summary>
        /// <param name="obj">Source Qoc object to copy from.</param>
        protected Qoc(Qoc obj) : base()
        {
            this.qoc = obj.qoc;
        }

        /// <summary>
        /// Gets the byte value of this Qoc.
        /// </summary>
        /// <param name="value">A Qoc struct.</param>
        /// <returns>Returns the byte value.</returns>
        public static implicit operator byte(Qoc value)
        {
            return value.qoc;
        }

        /// <summary>
        /// Gets the byte value of this Qoc.
        /// </summary>
        /// <param name="value">A Qoc struct.</param>
        /// <returns>Returns the byte value.</returns>
        public static long ToByte(Qoc value)
        {
            return (byte)value;
        }
        #endregion

        #region [ICloneable]
		/// <summary>
		/// Creates a new instance of type <see cref="Qoc"/>.
		/// </summary>
		/// <returns>A <see cref="Qoc"/> type of object.</returns>
		public object Clone()
		{
            return new Qoc( this );
		}
		#endregion
    }
}
