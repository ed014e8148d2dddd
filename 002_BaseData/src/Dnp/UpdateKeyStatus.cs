/*
 * Status codes for a key update; None is 0 and is the default value.
 */
namespace BaseData.Dnp
{
	public enum UpdateKeyStatus
	{
		None,
		OK,
		NotInit,
		LinkFail,
		AuthFail,
	}
}
