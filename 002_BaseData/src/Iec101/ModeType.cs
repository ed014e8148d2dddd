/*
 * Link mode choices; Both is 0 and the default, then Balanced is 1 and Unbalanced is 2.
 */
namespace BaseData.Iec101
{
	public enum ModeType
	{
		Both,
		Balanced,
		Unbalanced,
	}
}
