/*
 * Flag set of counter qualities in which only the top three bits (0x80, 0x40, 0x20) are named, so
 * IV and CY together give 0xA0.
 */
using System;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace BaseData.Iec101
{
	[Description("Quality"), Flags]
	[PropertyLook( typeof(PropertyCheckboxLook) )]
	[PropertyFeel( "checkbox" )]
	public enum BcrQualities
	{
		[PropertyValueDisplayedAs( "Invalid" , "Valid" )]
		[Description("Invalid")]	IV = 0x80,
		[Description("Counter Adjusted")]	CA = 0x40,
		[Description("Carry")]	CY = 0x20,
	}
}
