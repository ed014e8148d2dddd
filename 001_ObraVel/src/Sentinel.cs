/*
 * Stores license bytes in six string slots of a Sentinel hardware key through the shared static
 * SentinelKey and SentinelKeysLicense objects. The constructor requests the license and sets
 * Opened from the returned status. WriteLicense escapes each 0x00 or 0x01 byte as 0x01 followed by
 * the byte plus 2, then writes 256-byte slots in turn. ReadLicense joins all six slots and
 * reverses that escape.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace ObraVel
{
	class Sentinel
	{
		public bool Opened;
		public const int MAX_STRING_LENGTH = 256;
		private byte[]  readStringValue = new byte[MAX_STRING_LENGTH];
		private byte[]  writeStringValue = new byte[MAX_STRING_LENGTH];
		private uint stringLen = MAX_STRING_LENGTH;

		/// <summary>
		/// Slot identifiers, used in array order; ReadLicense and WriteLicense pick a slot by the
		/// same index into keys and keyLen.
		/// </summary>
		private uint[]	keys = new uint[6]{0x2a, 0x2b, 0x2c, 0x2d, 0x2e, 0x2f};
		private uint		writepassword_String = 0;
		/// <summary>
		/// Byte length of each slot; the six add up to MAX_DATA_LEN, 256 * 5 + 112 = 1392.
		/// </summary>
		private int[]		keyLen = new int[]{MAX_STRING_LENGTH, MAX_STRING_LENGTH, MAX_STRING_LENGTH, MAX_STRING_LENGTH, MAX_STRING_LENGTH, SentinelKeysLicense.SP_SOFTWARE_KEY_LEN};
		private const int		MAX_DATA_LEN  = MAX_STRING_LENGTH * 5 + SentinelKeysLicense.SP_SOFTWARE_KEY_LEN;
		private const uint		DEVELOPER_ID = 0U;	/* placeholder: developer id */
		private const uint		LICENSE_ID = 35654U;
		public static SentinelKey oSentinelKey = new SentinelKey();
		public static SentinelKeysLicense	oSentinelKeysLicense = new SentinelKeysLicense();

		public Sentinel(bool Verbose)
		{
			uint	status = 0;
			uint	Params = 32;

			try
			{
				status = oSentinelKey.SFNTGetLicense(DEVELOPER_ID,
					oSentinelKeysLicense.SOFTWARE_KEY, LICENSE_ID, Params);
			}
			catch
			{
				Opened = (status == 0);
				if (!Opened)
				{
					if (Verbose) MessageBox.Show("Bad Sentinel Open Status " + status.ToString());

					return;
				}
			}

			Opened = (status == 0);

			if (Verbose) MessageBox.Show("Opened: " + Opened.ToString() + ", status: " + status.ToString());
		}

		public bool ReadLicense(ref byte[] data, bool Verbose)
		{
			uint		status = 0;
			byte[]	helper = new byte[MAX_DATA_LEN];
			uint		helplen = 0;
			uint		outlen = 0;
			uint		i, j;

			try
			{
				int	step;

				helplen = 0;
				// Appends every slot's full bytes to helper in order, so a failed read returns
				// false before data is replaced.
				for (step = 0; step < keys.Length; step++)
				{
					byte[]	temp = new byte[keyLen[step]];

					status = oSentinelKey.SFNTReadString(keys[step], temp, (uint) keyLen[step]);
					if (Verbose) MessageBox.Show("Step:" + step.ToString() + " Status:" + status.ToString());

					if (status != 0) return false;
					for	(j = 0;j < temp.Length;j++)
					{
						helper[helplen++] = temp[j];
					}
				}

				outlen = helplen;
				data = new byte[MAX_DATA_LEN];

				i = 0;
				j = 0;
				while(i < outlen)
				{
					if (i == 1024) j = 1024;
					switch(helper[i])
					{
						case 0x01:
							i++;
							// An escape pair decodes by subtracting 2, so 0x01, 0x02 gives 0x00
							// and 0x01, 0x03 gives 0x01; written data {0x00, 0x41} encodes as
							// {0x01, 0x02, 0x41} and reads back as {0x00, 0x41}.
							data[j++] = (byte) (helper[i++] - 2);
							break;
						// The encoding never emits a bare 0x00, so any found here is unused slot
						// space and is dropped.
						case 0x00:
							i++;
							break;
						default:
							data[j++] = (byte) helper[i++];
							break;
					}
				}
			}
			catch 
			{
				if (Verbose) MessageBox.Show("Catch in Read License Status: " + status.ToString());

				return false;
			}

			if (Verbose) MessageBox.Show("Read License - returning TRUE");

			return true;
		}
		public bool WriteLicense(ref byte[] data, uint step)
		{
			uint		status;
			byte[]	helper = new byte[MAX_DATA_LEN];
			uint		helplen;
			uint		i, j, l;

			// Escaping can double the length, so passing this check does not guarantee a fit;
			// running past helper's end throws into the catch, which returns false.
			if (data.Length > MAX_DATA_LEN) return false;

			try
			{
				i = 0;
				helplen = 0;
				while (i < data.Length)
				{
					switch(data[i])
					{
						case 0x00:
						case 0x01:
							helper[helplen++] = 0x01;
							helper[helplen++] = (byte) (data[i]+2);
							break;
						default:
							helper[helplen++] = (byte) data[i];
							break;
					}
					i++;
				}
			}
			catch
			{
				return false;
			}

			i = 0;
			while (i < helplen)
			{
				byte[]	tdata = new byte[(i - helplen) > keyLen[step] ? (uint) keyLen[step] : i - helplen];

				for (j = 0; j < stringLen && ((i + j) < helplen); j++)	tdata[j] = helper[i + j];	// destroy the rest of buffer
				l = oSentinelKey.SFNTWriteString(keys[step], tdata, writepassword_String);
				if (l != 0) 
				{
					return false;		// invalid result
				}
				// Each pass writes the next stringLen (256) encoded bytes to one slot and moves to
				// the next key index, starting from the step passed in.
				i += stringLen;
				step++;
			}

			return true;
		}
	}
}
