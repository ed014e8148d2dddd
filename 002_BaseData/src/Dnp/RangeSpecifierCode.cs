/*
 * Defines the range specifier codes for the Dnp code, each with Description text; the members run
 * from 0x00 to 0x0B with no gaps.
 */
using System;
using System.ComponentModel;

namespace BaseData.Dnp
{
	public enum RangeSpecifierCode
	{
		[Description("8-bit Start-Stop")]
		Range8						= 0x00,
		[Description("16-bit Start-Stop")]
		Range16,
		[Description("32-bit Start-Stop")]
		Range32,
		/// <summary>
		/// Address8 takes 3 because it follows Range32 at 2, and Address32 ends at 5, just before
		/// All.
		/// </summary>
		[Description("8-bit Address")]
		Address8,
		[Description("16-bit Address")]
		Address16,
		[Description("32-bit Address")]
		Address32,
		[Description("All Objects")]
		All							= 0x06,
		[Description("8-bit Single")]
		Single8						= 0x07,
		[Description("16-bit Single")]
		Single16,
		[Description("32-bit Single")]
		Single32,
		[Description("Reserved")]
		NotUsed						= 0x0A,
		[Description("Variable Format")]
		Variable					= 0x0B,
	}
}
