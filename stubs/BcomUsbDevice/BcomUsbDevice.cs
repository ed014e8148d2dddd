/*
 * Stand-in for the BCOM-USB device, the USB protocol-interface board that holds a license block
 * and runs firmware. It serves MelviFen.SerialPort's requests on standard input (command byte,
 * 4-byte little-endian length, payload) and answers on standard output (4-byte status, 4-byte
 * length, data). Its state is a folder: license.dat (the license block), firmware.txt (the version
 * a.b.c.d) and image.bin (the firmware image last received). It holds no key to check a license
 * file, so it accepts none. "register PORT" and "unregister" add and remove the port in the serial
 * device map. start.sh runs it behind a serial port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;

static class BcomUsbDevice
{
	const string DeviceName = @"\Device\DratedexUsb0";
	// Completion codes of WordProducts; BrokenTransfer is the stand-in's own.
	const uint WrongSerialNumber = 1, InvalidLicenseFile = 3, NoChange = 5, Restart = 11, BrokenTransfer = 0x80;

	static string folder;
	static List<byte[]> chunks;
	static uint transferStatus, updateStatus, writeStatus;

	static void Main(string[] args)
	{
		if (args[0] == "register" || args[0] == "unregister")
		{
			using (RegistryKey map = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
			{
				if (args[0] == "register")
					map.SetValue(DeviceName, args[1]);
				else
					map.DeleteValue(DeviceName, false);
			}
			return;
		}
		folder = args[0];
		byte[] license = File.ReadAllBytes(Path.Combine(folder, "license.dat"));
		string[] octets = File.ReadAllText(Path.Combine(folder, "firmware.txt")).Trim().Split('.');
		uint version = 0;
		for (int i = 0; i < 4; i++)
			version |= uint.Parse(octets[i]) << (i * 8);

		Stream input = Console.OpenStandardInput(), output = Console.OpenStandardOutput();
		byte[] head;
		while ((head = Read(input, 5)) != null)
		{
			byte[] payload = Read(input, BitConverter.ToInt32(head, 1));
			if (payload == null)
				return;
			uint status = 0;
			byte[] reply = new byte[0];
			switch (head[0])
			{
				case 1: reply = license; break;
				case 2: status = version; break;
				case 3: case 4: case 5: Chunk(head[0], payload); break;
				case 6: status = updateStatus; break;
				case 7:
					writeStatus = payload.SequenceEqual(license) ? NoChange
						: !payload.Take(4).SequenceEqual(license.Take(4)) ? WrongSerialNumber : InvalidLicenseFile;
					break;
				case 8: status = writeStatus; break;
				default: status = uint.MaxValue; break;
			}
			output.Write(BitConverter.GetBytes(status), 0, 4);
			output.Write(BitConverter.GetBytes(reply.Length), 0, 4);
			output.Write(reply, 0, reply.Length);
			output.Flush();
		}
	}

	/// <summary>Exactly count bytes, or null at the end of the input.</summary>
	static byte[] Read(Stream input, int count)
	{
		byte[] buffer = new byte[count];
		for (int read = 0, n; read < count; read += n)
			if ((n = input.Read(buffer, read, count - read)) <= 0)
				return null;
		return buffer;
	}

	/// <summary>
	/// Begin (3), continue (4) or end (5) of a firmware transfer. Each chunk is the sequence number
	/// and start address, both little-endian, then data. A lone end chunk is a transfer of one.
	/// </summary>
	static void Chunk(byte command, byte[] chunk)
	{
		if (command == 3 && chunks != null)
			transferStatus = Restart;
		else if (chunks == null)
		{
			chunks = new List<byte[]>();
			transferStatus = (command == 4) ? BrokenTransfer : 0;
		}
		if (transferStatus == 0 && (chunk.Length < 8 || BitConverter.ToUInt32(chunk, 0) != chunks.Count + 1))
			transferStatus = BrokenTransfer;
		chunks.Add(chunk);
		if (command != 5)
			return;
		updateStatus = transferStatus;
		if (updateStatus == 0)
			WriteImage();
		chunks = null;
	}

	/// <summary>Lays the chunks' data at their addresses, from the lowest one; gaps stay 0xFF.</summary>
	static void WriteImage()
	{
		uint start = chunks.Min(c => BitConverter.ToUInt32(c, 4));
		byte[] image = Enumerable.Repeat((byte)0xFF, (int)chunks.Max(c => BitConverter.ToUInt32(c, 4) - start + c.Length - 8)).ToArray();
		foreach (byte[] c in chunks)
			Array.Copy(c, 8, image, BitConverter.ToUInt32(c, 4) - start, c.Length - 8);
		File.WriteAllBytes(Path.Combine(folder, "image.bin"), image);
	}
}
