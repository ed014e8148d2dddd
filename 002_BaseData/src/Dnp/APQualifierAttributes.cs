using System;

namespace BaseData.Dnp
{
	/// <summary>
	/// Defines an type descriptor attribute to specify that a controller property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class VariationAttribute: Attribute
	{
		string variation;

		/// <summary>
		/// VariationAttribute constructor
		/// </summary>
		/// <param name="variation">application object variation.</param>
		public VariationAttribute(string variation)
		{
			this.variation = variation;
		}

		/// <summary>
		/// Attribute variation property.
		/// </summary>
		public string Variation
		{
			get{return variation;}
		}
	}

	/// <summary>
	/// Defines an type descriptor attribute to specify that a group class of a Meter property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class GroupClassAttribute : Attribute 
	{
		private GroupClass groupClass;

		/// <summary>
		/// GroupClassAttribute constructor
		/// </summary>
		/// <param name="groupClass">Group Class of a DNP Object</param>
		public GroupClassAttribute(GroupClass groupClass)
		{
			this.GroupClass = groupClass;
		}

		/// <summary>
		/// Attribute Group Class property.
		/// </summary>
		public GroupClass GroupClass
		{
			get { return groupClass; }
			set { groupClass = value; }
		}
	}

	/// <summary>
	/// Defines an type descriptor attribute to specify that a controller property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class QualityAttribute : Attribute 
	{
		string quality;

		/// <summary>
		/// QualityAttribute constructor
		/// </summary>
		/// <param name="quality">application object quality.</param>
		public QualityAttribute(string quality)
		{
			this.quality = quality;
		}

		/// <summary>
		/// Attribute quality property.
		/// </summary>
		public string Quality
		{
			get{return quality;}
		}
	}
}
