using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace BaseData.Iec101
{
    /// <summary>
    /// Variable Structure Qualified value.
    /// </summary>
    /// <remarks>The variable structure qualifier VSQ arranges the way that information elements are ordered in the protocol messages.</remarks>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Vsq : ICloneable
    {
        #region [Data Members]
        private byte vsq;
        #endregion

        #region [Public Properties]
        /// <summary>
        /// Gets/Sets the single / sequence bit (SQ).
        /// </summary>
        [Description("Single / Sequence"), DisplayName("SQ")]
        [PropertyValueDisplayedAs("Sequence", "Single"), Browsable( false )]
        public bool SQ
        {
            get { return (vsq & 0x80) == 0x80; }
            set { vsq &= 0x7F; if (value) vsq |= 0x80; }
        }

        /// <summary>
        /// Gets/Sets the number of information objects or elements (NUM).
        /// </summary>
        [DisplayName("Number"), Description("Number of information objects or elements")]
        public byte Number
        {
            get { return (byte)(vsq & 0x7F); }
            set { vsq &= 0x80; vsq |= (byte)(value & 0x7F); }
        }
        #endregion

        #region [Constructor(s)]
        /// <summary>
        /// Initializes a new <see cref="Vsq"/> class.
        /// </summary>
        public Vsq() : base()
        {
        }

        /// <summary>
        /// Initializes a new <see cref="Vsq"/> class.
        /// </summary>
        /// <param name="sq">Address or information objects are represented once and followed by number of (NUM) information data elements.</param>
        /// <param name="number">Number of information objects or elements.</param>
        public Vsq(bool sq, byte number) : base()
        {
            this.SQ = sq;
            this.Number = number;
        }

        /// <summary>
        /// Initializes a new <see cref="Vsq"/> from a simple byte array object; needed for deserializing the object.
        /// </summary>
        /// <param name="vsq">Variable Structure Qualified value.</param>
        public Vsq(byte vsq) : base()
        {
            this.vsq = vsq;
        }

        /// <summary>
        /// Hidden copy constructor.
        /// </summary>
        /// <param name="obj">Source Vsq object to copy from.</param>
        protected Vsq(Vsq obj) : base()
        {
            this.vsq = obj.vsq;
        }

        /// <summary>
        /// Gets the bitfield value of the this Vsq.
        /// </summary>
        /// <param name="value">A Vsq struct.</param>
        /// <returns>Returns the bitfield value.</returns>
        public static implicit operator byte(Vsq value)
        {
            return value.vsq;
        }

        /// <summary>
        /// Gets the bitfield value of the this Vsq.
        /// </summary>
        /// <param name="value">A Vsq struct.</param>
        /// <returns>Returns the bitfield value.</returns>
        public static long ToByte(Vsq value)
        {
            return (byte)value;
        }
        #endregion

        #region [ICloneable]
		/// <summary>
		/// Creates a new instance of type <see cref="Vsq"/>.
		/// </summary>
		/// <returns>A <see cref="Vsq"/> type of object.</returns>
		public object Clone()
		{
            return new Vsq( this );
		}
		#endregion
    }
}
