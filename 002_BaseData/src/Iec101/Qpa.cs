/*
 * Parameter activation qualifier with explicit values 0 to 3; None at 0 is the default.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description( "Qualifier of parameter activation" )]
	public enum Qpa
	{
		[Description( "Not used" )]	None = 0,
		[Description( "Previously loaded parameters" )]	Previous = 1,
		[Description( "Addressed object" )]	Addressed = 2,
		[Description( "Persistent cycle" )]	Persistent = 3,
	}
}
