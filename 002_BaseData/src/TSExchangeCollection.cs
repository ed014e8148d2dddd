/*
 * Holds TSExchange objects and copies them deeply: Clone passes the collection to the protected
 * constructor, which starts from an empty List and adds a clone of each exchange in order.
 */
using System;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace BaseData
{
    /// <summary>
    /// Collection class TDMAPortLib.TSExchangeCollection.
    /// </summary>
    [Serializable]
    public class TSExchangeCollection : ListCollection<TSExchange>, ICloneable
    {
        #region Constructors
        public TSExchangeCollection()
            : base(new System.Collections.Generic.List<TSExchange>())
        {
        }

        protected TSExchangeCollection(TSExchangeCollection obj)
            : this()
        {
            // Adds what each exchange's Clone returns directly to the underlying list when Items
            // is a List; otherwise the copy stays empty.
            System.Collections.Generic.List<TSExchange> items = this.Items as System.Collections.Generic.List<TSExchange>;
            if (items != null)
            {
                foreach (TSExchange exchange in obj)
                {
                    items.Add((TSExchange)exchange.Clone());
                }
            }
        }
        #endregion // Constructors

        #region ICloneable Members

        public object Clone()
        {
            return new TSExchangeCollection(this);
        }

        #endregion
    }
}
