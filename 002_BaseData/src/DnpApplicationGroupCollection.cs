/*
 * Holds the application groups as a ListCollection of DnpAPObject; Clone fills a new collection
 * with each item's Clone result in the same order, so the copy never shares its list with the
 * original.
 */
using System;

namespace BaseData
{
	/// <summary>
	/// List of Application groups defining the DNP3 Application data map.
	/// </summary>
	[Serializable]
	public class DnpApplicationGroupCollection : ListCollection<DnpAPObject>, ICloneable
	{
		public DnpApplicationGroupCollection()
		{
		}
		
		protected DnpApplicationGroupCollection(DnpApplicationGroupCollection obj)
			: this()
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}
			this.Clear();
			
			foreach (DnpAPObject item in obj)
			{
				Add(
					(DnpAPObject) item.Clone());
			}
		}
		
		#region ICloneable Members

		public object Clone()
		{
			return new DnpApplicationGroupCollection(this);
		}

		#endregion
	}
}
