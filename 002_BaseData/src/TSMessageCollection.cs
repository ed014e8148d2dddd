/*
 * Holds TSMessage objects, optionally with a starting capacity, and makes deep copies through
 * Clone and the protected copy constructor.
 */
using System;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace BaseData
{
    /// <summary>
    /// Collection class TDMAPortLib.TSMessageCollection.
    /// </summary>
    [Serializable]
    public class TSMessageCollection : ListCollection<TSMessage>, ICloneable
    {
        #region Constructors
        public TSMessageCollection()
            : base()
        {
        }

        public TSMessageCollection(int capacity)
            : base(capacity)
        {
        }

        protected TSMessageCollection(TSMessageCollection obj)
            : this()
        {
            // Each message's Clone result is added directly to the underlying List, in order; if
            // Items is not a List, the copy stays empty.
            System.Collections.Generic.List<TSMessage> items = this.Items as System.Collections.Generic.List<TSMessage>;
            if (items != null)
            {
                foreach (TSMessage message in obj)
                {
                    items.Add((TSMessage)message.Clone());
                }
            }
        }
        #endregion // Constructors

        #region ICloneable Members

        /// <summary>
        /// Always builds a TSMessageCollection, so a derived collection is copied as this base
        /// type.
        /// </summary>
        public object Clone()
        {
            return new TSMessageCollection(this);
        }

        #endregion
    }
}
