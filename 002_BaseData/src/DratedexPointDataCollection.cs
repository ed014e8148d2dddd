/*
 * A list of points. Clone builds a new collection and fills it with a clone of each source point,
 * in the source's enumeration order.
 */
using System;

namespace BaseData
{
    [Serializable]
    public class DratedexPointDataCollection : ListCollection<DratedexPointData>, ICloneable
    {
        public DratedexPointDataCollection()
            : base()
        {
        }

        protected DratedexPointDataCollection(DratedexPointDataCollection obj)
            : this()
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            // Empties whatever the chained base constructor placed in the list, so the copy holds
            // exactly the source's clones.
            this.Clear();
            foreach (DratedexPointData apd in obj)
                this.Add((DratedexPointData)apd.Clone());
        }

        #region ICloneable Members

        public object Clone()
        {
            return new DratedexPointDataCollection(this);
        }

        #endregion
    }
}
