using System;

namespace BaseData
{
	/// <summary>
	/// Names the protocols a property or an enumerated value belongs to.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class ProtocolSpecificAttribute : Attribute
	{
		private string[] protocols;

		public ProtocolSpecificAttribute(params string[] protocols)
		{
			this.protocols = protocols;
		}

		public string[] Protocols
		{
			get { return this.protocols; }
		}
	}
}
