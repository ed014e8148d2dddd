/*
 * Counter freeze qualifier from 0 to 3: none, freeze, freeze with reset, reset.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description( "Qualifier of Counter Interrogation Freeze" )]
	public enum Frz
	{
		[Description( "No Freeze or Reset" )]	None = 0,
		[Description( "Counter Freeze" )]	Freeze = 1,
		[Description( "Counter Freeze with Reset" )]	FreezeReset = 2,
		[Description( "Counter Reset" )]	Reset = 3,
	}
}
