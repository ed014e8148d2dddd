/*
 * Pairs two DigitalData values, status and change, and treats them as one item: equality needs
 * both parts to match, and the hash XORs theirs. Clone copies each DigitalData into a new
 * instance. Assigning Item copies only the references, so the target then shares the source's two
 * objects.
 */
using System;

namespace BaseData
{
    /// <summary>
    /// MCD Value Object
    /// </summary>
    [Serializable]
     public class McdData : BaseDataItem, ICloneable
    {
        /// <summary>
        /// status
        /// </summary>

         DigitalData status;
          
          /// <summary>
          /// change
          /// </summary>
          DigitalData change;


        /// <summary>
        /// constructor
        /// </summary>
        public McdData()
        {
            status = new DigitalData();
            change = new DigitalData();
        }

        /// <summary>
        /// constructor
        /// </summary>
        public McdData(uint status, uint change)
        {
            this.status = new DigitalData(status);
            this.change = new DigitalData(change);
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        protected McdData(McdData obj)
        {
            // Each part is cloned, so the copy and obj can change bits independently afterwards.
            // obj must not be null.
            status = (DigitalData)obj.status.Clone();
            change = (DigitalData)obj.change.Clone();
        }


        public DigitalData Status
        {
            get
            { return status; }
            set
            { status = value; }
        }


        public DigitalData Change
        {
            get
            { return change; }
            set
            { change = value; }
        }




        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            McdData dataObj = obj as McdData;

            if (dataObj == null)
                return false;
            
            return Status.Equals(dataObj.Status) && Change.Equals(dataObj.Change);            
        }

        public override int GetHashCode()
        {
            // XOR keeps the hash consistent with Equals, which compares both parts. Swapping
            // status and change gives the same hash even though the two items are not equal.
            return Status.GetHashCode() ^ Change.GetHashCode();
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
                McdData mcdData = value as McdData;
              
                if (mcdData == null)               
                    throw new ArgumentException("Invalid parameter type.");

                // References are copied, not cloned, so bit changes made through either item
                // afterwards show in both. Use Clone for an independent copy.
                status = mcdData.Status;
                change = mcdData.Change;
            }
        }

        #endregion

        #region | ICloneable Members |


        public object Clone()
        {
            return new McdData(this);
        }
        #endregion
    }
}
