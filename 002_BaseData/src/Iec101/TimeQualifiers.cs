/*
 * Flag set of time qualities; Invalid with Substituted gives 0x06, and bit 0x01 has no member.
 */
using System;
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description("Time Qualifiers")]
	[Flags]
	public enum TimeQualifiers
	{
		[Description( "Invalid" ) ]
		Invalid     = 0x02,
		[Description("Substituted Time")]
		Substituted = 0x04,
	}
}
