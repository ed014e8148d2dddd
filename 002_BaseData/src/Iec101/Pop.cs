/*
 * Parameter-in-operation flag; Operation is 0 and NoOperation is 1.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description( "Parameter in Operation" )]
	public enum Pop
	{
		[Description( "Operation" )]	Operation,
		[Description( "Not in Operation" )]	NoOperation,
	}
}
