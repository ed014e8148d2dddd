/*
 * Layout choices for a point value, numbered 0 to 4, with Unstructured as 0 and the default.
 */
using System.ComponentModel;

namespace BaseData.Iec101
{
	public enum PointFormat
	{
		[Description("Unstructured")]
		Unstructured,

		[Description("8.8")]
		Format_8_8,

		[Description("8.8.8")]
		Format_8_8_8,

		[Description("16.8")]
		Format_16_8,

		[Description("8.16")]
		Format_8_16,
	}
}
