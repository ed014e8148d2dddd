/*
 * Cause of initialization values, numbered 0 to 2 in order: local power, local manual reset,
 * remote reset.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description( "Cause of Initialization: Cause" )]
	public enum CoiCause
	{
		[Description( "Local power switch on" )]	LocalPower,
		[Description( "Local manual reset" )]	LocalManual,
		[Description( "Remote reset" )]	RemoteReset,
	}
}
