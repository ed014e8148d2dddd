using System;
using System.Collections.Generic;

namespace BaseData
{

	/// <summary>
	///  Collection of message <see cref="BaseData.TSComponent">component</see>s
	///  that can be treated in a list way.
	/// </summary>
	[Serializable()]
	public class TSComponentCollection : ListCollection<TSComponent>, ICloneable
	{

        public TSComponentCollection() : base(new List<TSComponent>()) { }
		
        protected TSComponentCollection(TSComponentCollection obj) : base(new List<TSComponent>())
        {
            foreach (TSComponent component in obj)
            {
                this.Add((TSComponent)component.Clone());
            }
        }

		public object Clone()
		{
			return new TSComponentCollection( this );
		}
	}
}
