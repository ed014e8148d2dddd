/*
 * Defines the object prefix codes for the Dnp code, each with Description text; the values run
 * from 0 to 6 in declaration order.
 */
using System;
using System.ComponentModel;

namespace BaseData.Dnp
{
	public enum ObjectPrefixCode
	{
		[Description("No Index")]
		Index0						= 0x00,
		[Description("1 Octet Index")]
		Index1,
		[Description("2 Octet Index")]
		Index2,
		/// <summary>
		/// The number in each name counts octets and is not the value, so Index4 is 3.
		/// </summary>
		[Description("4 Octet Index")]
		Index4,
		[Description("1 Octet Object Size")]
		Object1						= 0x04,
		[Description("2 Octet Object Size")]
		Object2,
		[Description("4 Octet Object Size")]
		Object4,
	}
}
