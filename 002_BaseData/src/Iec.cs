/*
 * Gives the bit-level model of an IEC link control byte and of the information objects carried in
 * an ASDU. IecDLControl keeps one byte and exposes each flag and the 4-bit function code through
 * read-modify-write properties. It converts implicitly back to a byte, and ExchangeIec's DLControl
 * property relies on that. IecAPObject pairs a value, an increment and an address, and
 * IecAPObjectCollection is the bindable list of them that ExchangeIec holds. Cloning an object
 * calls Clone on its value and increment.
 */
using System;

using System.Xml.Serialization;
using System.ComponentModel;
using BaseData.Iec101;
using System.Drawing.Design;
using System.Windows.Forms;


namespace BaseData
{
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class IecDLControl : ICloneable
    {
        /// <summary>
        /// Bit layout: bit 7 is Dir or Res, bit 6 is Prm, bit 5 is Fcb or Acd, bit 4 is Fcv or Dfc,
        /// and bits 0–3 hold the function code. Paired names read and write the same bit, so
        /// setting Res also changes Dir.
        /// </summary>
        private byte dlControl = 0;

        public bool Dir
        {
            get
            {
                return (dlControl & 0x80) == 0x80;
            }
            set
            {
                // Each flag setter first clears its own bit and then sets it if requested, so all
                // other bits keep their values.
                dlControl &= 0x7f;
                if (value)
                    dlControl |= 0x80;
            }
        }
    
        public bool Prm
        {
            get
            {
                return (dlControl & 0x40) == 0x40;
            }
            set
            {
                dlControl &= 0xbf;
                if (value)
                    dlControl |= 0x40;
                  
            }
        }

        public bool Fcb
        {
            get
            {
                return (dlControl & 0x20) == 0x20;
            }
            set
            {
                dlControl &= 0xdf;
                if (value)
                    dlControl |= 0x20;
            }
        }

        public bool Fcv
        {
            get
            {
                return (dlControl & 0x10) == 0x10;
            }
            set
            {
                dlControl &= 0xef;
                if (value)
                    dlControl |= 0x10;
            }
        }

        public bool Res
        {
            get
            {
                return (dlControl & 0x80) == 0x80;
            }
            set
            {
                dlControl &= 0x7f;
                if (value)
                    dlControl |= 0x80;
            }
        }

        public bool Acd
        {
            get
            {
                return (dlControl & 0x20) == 0x20;
            }
            set
            {
                dlControl &= 0xdf;
                if (value)
                    dlControl |= 0x20;
            }
        }

        public bool Dfc
        {
            get
            {
                return (dlControl & 0x10) == 0x10;
            }
            set
            {
                dlControl &= 0xef;
                if (value)
                    dlControl |= 0x10;
            }
        }

        public DLFunction Function
        {
            get
            {
                return (DLFunction)(dlControl & 0x0f);
            }
            set
            {
                dlControl &= 0xf0;
                // The low nibble is replaced and the flags are kept. For example, 0x53 with
                // function 9 gives 0x50 | 0x09 = 0x59, and a value above 15 is cut to its low 4
                // bits.
                dlControl |= (byte)((byte)value & 0x0f);
            }
        }

        #region Constructors

        public IecDLControl()
        {
        }

        public IecDLControl(byte dlControl)
        {
            this.dlControl = dlControl;
        }
        /// <summary>
        /// Each setter touches only its own bits, so the order of these assignments does not change
        /// the resulting byte.
        /// </summary>
        public IecDLControl(bool dir, bool prm, bool fcv, bool fcb, DLFunction function)
        {
            Dir = dir;
            Prm = prm;
            Fcv = fcv;
            Fcb = fcb;
            Function = function;
         }

        public IecDLControl(bool dir, bool prm, bool dfc, DLFunction function)
        {
            Dir = dir;
            Prm = prm;
            Dfc = dfc;
            Acd = false;
            Function = function;
        }
        protected IecDLControl(IecDLControl obj)
        {
            dlControl = obj.dlControl;
        }

        #endregion Constructors

        /// <summary>
        /// Returns the raw byte unchanged. ToByte below is just this conversion.
        /// </summary>
        public static implicit operator byte(IecDLControl dlControl)
        {
            return dlControl.dlControl;
        }


        public static byte ToByte(IecDLControl dlControl)
        {
            return (byte)dlControl;
        }

        public object Clone()
        {
            return new IecDLControl(this);
        }
    }
  
  
    [Serializable, XmlType(TypeName="IECAPObject")]
    public class IecAPObject : ICloneable
    {
        private DratedexTypeData data;
        private DratedexTypeData increment;
        private int address;

        #region Properties

       
        [DisplayName("Value"), Description("Object Value"),
        Category("Application Service Data Unit (ASDU)")]
        public DratedexTypeData Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }

        [DisplayName("Increment"), Description("Object Increment"),
        Category("Application Service Data Unit (ASDU)")]
        public DratedexTypeData Increment
        {
            get
            {
                return increment;
            }
            set
            {
                increment = value;
            }
        }

        [DisplayName("Address"), Description("Object Address"),
        Category("Application Service Data Unit (ASDU)")]
        public int Address
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Data and Increment start as zero values so that the copy constructor can call Clone on
        /// them. Address starts at 0.
        /// </summary>
        public IecAPObject()
        {
            Data = new DratedexTypeData(0L);
            Increment = new DratedexTypeData(0L);
        }

        public IecAPObject(DratedexTypeData value)
            : this()
        {
            Data = value;
        }
        public IecAPObject(DratedexTypeData value, int address)
            : this(value)
        {
            Address = address;
        }
       
        public IecAPObject(DratedexTypeData value, DratedexTypeData increment, int address)
            : this(value, address)
        {
            Increment = increment;
        }

        /// <summary>
        /// Runs this() first and then overwrites every field. Data and Increment are cloned rather
        /// than shared.
        /// </summary>
        protected IecAPObject(IecAPObject obj)
            : this()
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            Address = obj.Address;
            Data = (DratedexTypeData)obj.Data.Clone();
            Increment = (DratedexTypeData)obj.Increment.Clone();

        }

        #endregion Constructors

        public object Clone()
        {
            return new IecAPObject(this);
        }
    }

    /// <summary>
    /// As a BindingList, it raises ListChanged on add and remove, so controls bound to it refresh.
    /// </summary>
    [Serializable]
    public class IecAPObjectCollection : System.ComponentModel.BindingList<IecAPObject>
    {
        public IecAPObjectCollection()
        {
        }
    }
}
