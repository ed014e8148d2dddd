/*
 * Flag set of qualities in bits 0x80 down to 0x08; bits 0x01 to 0x04 have no member.
 */
using System;
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description("Quality"), Flags]
	public enum Qdp
	{
		[Description( "Invalid" )] IV = 0x80,
		[Description( "Not Topical" )] NT = 0x40,
		[Description( "Substituted" )] SB = 0x20,
		[Description( "Blocked" )] BL = 0x10,
		[Description( "Elapsed time invalid" )] EI = 0x08,
	}
}
