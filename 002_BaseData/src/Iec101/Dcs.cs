/*
 * Double command states in which only Off (1) and On (2) are browsable; 0 and 3 are hidden as not
 * permitted.
 */
using System;
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description("Double Command State")]
	public enum Dcs
	{
		[Description("Not Permitted")] [Browsable(false)] None0 = 0x00,
		[Description("Off")] Off = 0x01,
		[Description("On")] On = 0x02,
		[Description("Not Permitted")] [Browsable(false)] None3 = 0x03,
	}
}
