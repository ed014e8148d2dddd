/*
 * Flag set for output circuit commands with one bit per member in the low nibble, so GC with CL2
 * gives 0x05.
 */
using System;
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description("OCI"), Flags]
	public enum Oci
	{
		[Description( "General command to output circuit" )]    GC  = 0x01,
		[Description( "General command to output circuit phase L1" )]    CL1 = 0x02,
		[Description( "General command to output circuit phase L2" )]    CL2 = 0x04,
		[Description( "General command to output circuit phase L3" )]    CL3 = 0x08,
	}
}
