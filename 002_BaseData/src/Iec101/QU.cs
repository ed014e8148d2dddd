/*
 * Command qualifier values 0 to 3, from no additional definition through short pulse and long
 * pulse to persistent output.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description( "Qualifier of Comand" )]
	public enum QU
	{
		[Description( "No additional definition" )]	None,
		[Description( "Short pulse duration" )]	Short,
		[Description( "Long pulse duration" )]	Long,
		[Description( "Persistent output" )]	Persistent,
	}
}
