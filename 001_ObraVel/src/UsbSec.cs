/*
 * Encrypts and decrypts ints with two rolling keys seeded by SerialNumber. Every call advances the
 * keys from the ciphertext, so both sides must handle the same values in the same order.
 */
namespace ObraVel
{
	class UsbSec
	{
		const int	KEY1_INIT = 17;		// 0x00000011
		const int	KEY2_INIT	= 0x55A55AA5;
		const int	KEY1_INC		= 0x00000241;

		const int	KEY2_XOR		= 0x12345678;

		/// <summary>
		/// These are static, so every instance shares one key stream.
		/// </summary>
		static int	Key1;
		static int	Key2;
		static uint MostSignificantBit = 0x80000000;

		public int SerialNumber{set{Key1 = KEY1_INIT + value; Key2 = KEY2_INIT ^ value;}}

		private void UpdateKeys(int val)
		{
			Key1 += val + KEY1_INC;
			// This is the bit shifted into Key2's low end; IsDratedexBcom selects which bit is
			// tested.
			int x  = ((Key2 & MostSignificantBit) == MostSignificantBit) ? 0x01 : 0x00;
			Key2 = (Key2 << 1) | x;
			Key2 ^= ((int) KEY2_XOR) ^ val;
		}

		public int Encrypt(int val)
		{
			val += Key1;
			val ^= Key2;
			UpdateKeys(val);
			return val;
		}

		public int Decrypt(int Val)
		{
			int x = (Val ^ Key2) - Key1;
			UpdateKeys(Val);
			return x;
		}

		public bool IsDratedexBcom
		{
			set
			{
				if (value)
					MostSignificantBit = 0x80000000;
				else
					MostSignificantBit = 0x00008000;
			}
		}

	}
}
