/*
 * Double point information values 0 to 3, serialized to XML under the type name Dpi101; Off is 1
 * and On is 2.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BaseData.Iec101
{
	[Description("Double Point Information")]
	[XmlType(TypeName="Dpi101")]
	public enum Dpi
	{
		[Description("Intermediate")]	Intermediate = 0,
		[Description("Off")]	Off,
		[Description("On")]	On,
		[Description("Indeterminate")]	Indeterminate,
	}
}
