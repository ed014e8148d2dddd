/*
 * Counter request qualifier: None is 0, Group1 to Group4 take the values 1 to 4 that match their
 * names, and General is 5.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description( "Qualifier of Counter Interrogation Request" )]
	public enum Rqt
	{
		[Description( "No Counter Requested" )] None = 0,
		[Description( "Request Counter Group 1" )] Group1 = 1,
		[Description( "Request Counter Group 2" )] Group2 = 2,
		[Description( "Request Counter Group 3" )] Group3 = 3,
		[Description( "Request Counter Group 4" )] Group4 = 4,
		[Description( "General Request Counter" )] General = 5,
	}
}
