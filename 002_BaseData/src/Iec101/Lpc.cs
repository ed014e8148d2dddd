/*
 * Local parameter change flag; NoChange is 0 and the default, and Change is 1.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description( "Local Parameter Change" )]
	public enum Lpc
	{
		[Description( "No Change" )]	NoChange,
		[Description( "Change" )]	Change,
	}
}
