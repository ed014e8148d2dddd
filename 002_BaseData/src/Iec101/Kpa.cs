/*
 * Kind of parameter, numbered implicitly from None at 0: Threshold is 1, Smoothing 2, LowLimit 3
 * and HighLimit 4.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description( "Kind of Parameter" )]
	public enum Kpa
	{
		[Description( "Not used" )]	None = 0,
		[Description( "Threshold Value" )]	Threshold,
		[Description( "Smoothing Factor" )]	Smoothing,
		[Description( "Low Limit" )]	LowLimit,
		[Description( "High Limit" )]	HighLimit,
	}
}
