namespace BaseData.Dnp
{
	/// <summary>
	/// A quality descriptor that can be read as its raw byte, shared by the DNP3 and IEC 101
	/// quality classes.
	/// </summary>
	public interface IQuality
	{
		byte Quality { get; }
	}
}
