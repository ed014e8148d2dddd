/*
 * Interrogation qualifier values; None at 0 is hidden from browsing, and Station starts a run at
 * 20 that each group follows implicitly.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description( "Qualifier of Interrogation" )]
	public enum Qoi
	{
		[Browsable(false)]	None = 0,
		/// <summary>
		/// Values 1 to 19 have no member.
		/// </summary>
		[Description( "Station Interrogation" )]	Station = 20,
		/// <summary>
		/// Group n has the value 20 + n, so Group1 is 21, Group5 is 25 and Group16 is 36.
		/// </summary>
		[Description( "Interrogation of Group 1" )]	Group1,
		[Description( "Interrogation of Group 2" )]	Group2,
		[Description( "Interrogation of Group 3" )]	Group3,
		[Description( "Interrogation of Group 4" )]	Group4,
		[Description( "Interrogation of Group 5" )]	Group5,
		[Description( "Interrogation of Group 6" )]	Group6,
		[Description( "Interrogation of Group 7" )]	Group7,
		[Description( "Interrogation of Group 8" )]	Group8,
		[Description( "Interrogation of Group 9" )]	Group9,
		[Description( "Interrogation of Group 10" )]	Group10,
		[Description( "Interrogation of Group 11" )]	Group11,
		[Description( "Interrogation of Group 12" )]	Group12,
		[Description( "Interrogation of Group 13" )]	Group13,
		[Description( "Interrogation of Group 14" )]	Group14,
		[Description( "Interrogation of Group 15" )]	Group15,
		[Description( "Interrogation of Group 16" )]	Group16,
	}
}
