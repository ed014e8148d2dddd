/*
 * Stand-in for the vendor library of the hardware licence key (SentinelKey), which no package
 * registry serves. It stands for a licence device that is never present: it always refuses, and
 * no key can be opened, read or written through it.
 */
public class SentinelKey
{
	/// <summary>Status of a call that found no key.</summary>
	public const uint UnitNotFound = 3;
	/// <summary>Status of a read or write on a key that was never opened.</summary>
	public const uint InvalidHandle = 2;

	public uint SFNTGetLicense(uint developerId, byte[] softwareKey, uint licenseId, uint flags)
	{
		return UnitNotFound;
	}

	public uint SFNTReadString(uint cell, byte[] buffer, uint length)
	{
		return InvalidHandle;
	}

	public uint SFNTWriteString(uint cell, byte[] data, uint password)
	{
		return InvalidHandle;
	}
}
