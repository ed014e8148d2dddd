/*
 * Event state values 0 to 3, in the same order and with the same numbers as Dpi.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description("Event State")]
	public enum ES
	{
		[Description("Intermediate")]	Intermediate = 0,
		[Description("Off")]	Off,
		[Description("On")]	On,
		[Description("Indeterminate")]	Indeterminate,
	}
}
