/*
 * Reset process qualifier with explicit values 0 to 2; None at 0 is the default.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description( "Qualifier of reset process commmand" )]
	public enum Qrp
	{
		[Description( "Not used" )]	None = 0,
		[Description( "General reset of process" )]	General=1,
		[Description( "Reset of pending information" )]	Pending = 2,
	}
}
