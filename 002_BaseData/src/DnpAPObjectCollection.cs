using System;
using System.ComponentModel;

namespace BaseData
{
	/// <summary>
	/// Bindable collection of DNP application layer objects.
	/// </summary>
	[Serializable]
	public class DnpAPObjectCollection: BindingList<DnpAPObject>
	{
		public DnpAPObjectCollection(){}
	}
}
