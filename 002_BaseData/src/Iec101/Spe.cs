/*
 * Flag set for start-of-operation events with one bit each from 0x01 to 0x20, so GS with Srd gives
 * 0x21.
 */
using System;
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description( "SPE" ), Flags]
	public enum Spe
	{
		[Description( "General start of operation" )]    GS  = 0x01,
		[Description( "Start of operation L1" )]    SL1 = 0x02,
		[Description( "Start of operation L2" )]    SL2 = 0x04,
		[Description( "Start of operation L3" )]    SL3 = 0x08,
		[Description( "Start of operation IE" )]    Sie = 0x10,
		[Description( "Start of operation in reverse direction" )]    Srd = 0x20,
	}
}
