/*
 * Transient state flag; NotTransient is 0 and the default, and Transient is 1.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description( "Transient state indication" )]
	public enum Transient
	{
		[Description("Not in transient state" )]	NotTransient,
		[Description("In transient state" )]	Transient,
	}
}
