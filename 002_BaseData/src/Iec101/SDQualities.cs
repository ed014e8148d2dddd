/*
 * Flag set of four qualities in bits 0x80 to 0x10, with checkbox look and feel attributes; setting
 * all four gives 0xF0.
 */
using System;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description("Quality")]
	[Flags]
	[PropertyLook( typeof(PropertyCheckboxLook) )]
	[PropertyFeel( "checkbox" )]
	public enum SDQualities
	{
		[Description("Invalid")]
		[PropertyValueDisplayedAs( "Invalid" , "Valid" )]
		IV = 0x80,

		[Description("Not Topical")]	NT = 0x40,
		[Description("Substituted")]	SB = 0x20,
		[Description("Blocked")]	BL = 0x10,
	}
}
