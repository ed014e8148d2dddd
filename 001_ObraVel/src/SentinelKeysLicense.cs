/*
 * Holds license constants and the SOFTWARE_KEY buffer that Sentinel passes to SFNTGetLicense;
 * SP_SOFTWARE_KEY_LEN also sizes Sentinel's last slot and its data buffer.
 */
namespace ObraVel
{
	class SentinelKeysLicense
	{
		public const uint LICENSEID	= 31325U;
		public const ulong DEVELOPERID = 0UL;/* placeholder: developer id */
		public const uint SP_SPMEM1_STRING = 42U;
		public const uint SP_SPMEM2_STRING = 43U;
		public const uint SP_SPMEM3_STRING = 44U;
		public const uint SP_SPMEM4_STRING = 45U;
		public const uint SP_SPMEM5_STRING = 47U;
		public const uint SP_SPMEM6_STRING = 51U;
		public const int SP_SOFTWARE_KEY_LEN = 112;
		public byte[]	SOFTWARE_KEY = new byte[SP_SOFTWARE_KEY_LEN];	/* placeholder: software key */
	}
}
