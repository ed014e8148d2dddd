/*
 * Wraps one 32-bit bit field in a BitVector32 and exposes it both as the vector and as a raw int.
 * XmlSerializer round-trips it through the DataVector attribute, because Data is excluded from
 * XML. Equality, hashing, Item assignment and Clone all work on that one packed value.
 */
using System;
using System.Collections.Specialized;    

namespace BaseData
{
    /// <summary>
    /// Digital Value Object
    /// </summary>
    [Serializable]
     public class DigitalData : BaseDataItem, ICloneable
    {
        /// <summary>
        /// digital data
        /// </summary>
         [System.NonSerialized]
         BitVector32 data;

        /// <summary>
        /// constructor
        /// </summary>
        public DigitalData()
        {
            data = new BitVector32(0);
        }

        /// <summary>
        /// constructor
        /// </summary>
        public DigitalData(uint data)
        {
            // The uint is cast to int to fill the vector. With default unchecked arithmetic the
            // bits are kept, so 0xFFFFFFFF becomes -1 and reads back as -1 through DataVector.
            this.data = new BitVector32((int)data);
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        protected DigitalData(DigitalData obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");
            data = obj.Data;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public BitVector32 Data
        {
            get
            { return data; }
            set
            { data = value; }
        }


        [System.Xml.Serialization.XmlAttribute()]
        public int DataVector
        {
            get  
            {
                return data.Data;
            }
            set
            {
                data = new BitVector32(value);
            }
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            DigitalData dataObj = obj as DigitalData;

            if (dataObj == null)
                return false;
            
            // BitVector32 compares its packed int, so two instances are equal exactly when all 32
            // bits match. GetHashCode uses the same vector so that it stays consistent with this.
            return Data.Equals(dataObj.Data);            
        }

        public override int GetHashCode()
        {
            return Data.GetHashCode();
        }


        #region | IDataItem Members |
        [System.Xml.Serialization.XmlIgnore()]
        public override object Item
        {
            get
            {
                return this;
            }
            set
            {
                // Copies the source's bits. BitVector32 is a struct, so later changes to the
                // source do not reach this instance. A null value or any other type throws
                // ArgumentException.
                DigitalData digitalData = value as DigitalData;
               
                if (digitalData == null)               
                    throw new ArgumentException("Invalid parameter type.");
                
                Data = digitalData.Data;
            }
        }

        #endregion
        #region | ICloneable Members |


        public object Clone()
        {
            return new DigitalData(this);
        }
        #endregion
    }
}
