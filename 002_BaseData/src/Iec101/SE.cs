/*
 * Select or execute choice; Execute is 0 and the default, and Select is 1.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description( "Select Execute" )]
	public enum SE
	{
		[Description( "Execute" )]	Execute = 0,
		[Description( "Select" )]	Select = 1,
	}
}
