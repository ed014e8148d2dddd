/*
 * Regulating step command states; Lower is 1 and Higher is 2, while 0 and 3 are hidden as not
 * permitted.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description("Regulating Step Command State")]
	public enum Rcs
	{
		[Description("Not Permitted")] [Browsable(false)] None0 = 0x00,
		[Description("Next Step Lower")] Lower = 0x01,
		[Description("Next Step Higher")] Higher = 0x02,
		[Description("Not Permitted")] [Browsable(false)] None3 = 0x03,
	}
}
