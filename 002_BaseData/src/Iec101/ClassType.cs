/*
 * Data class choices, with None as 0 and as the default.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	public enum ClassType
	{
		[Description("None")]
		None,

		[Description("Class 1")]
		Class1,

		[Description("Class 2")]
		Class2,
	}
}
