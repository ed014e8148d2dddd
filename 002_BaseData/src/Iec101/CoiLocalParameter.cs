/*
 * Records whether initialization used changed local parameters; Unchanged is 0 and Changed is 1.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description( "Cause of Initialization: Local Parameters" )]
	public enum CoiLocalParameter
	{
		[Description( "Initialization with unchanged local parameters" )]	Unchanged,
		[Description( "Initialization with changed local parameters" )]	Changed,
	}
}
