/*
 * Single command state; Off is 0 and On is 1.
 */
using System;
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description("Single Command State")]
	public enum Scs
	{
		[Description("Off")]	Off = 0x00,
		[Description("On")]	On = 0x01,
	}
}
