/*
 * Drives a serial-attached device by opening its port name as a raw FileStream and trading framed
 * requests and replies on it. Open must run before any Usb* method. Each of those methods goes
 * through Request, which writes the command, the length and the payload, then reads a status, a
 * reply length and the reply. The stream field is the only state those calls share. The static
 * methods only consult the port list and the registry's serial device map.
 */
#region using directives

using System;
using System.IO;
using Microsoft.Win32;

#endregion

namespace MelviFen
{
    /// <summary>
    /// A Dratedex USB device reached through its serial port. Each Usb* call is one request
    /// (command byte, 4-byte little-endian payload length, payload) and one reply (4-byte
    /// little-endian status, 4-byte little-endian length, that many bytes) on the port's stream.
    /// </summary>
    public class SerialPort
    {
        #region Private Fields

        /// <summary>
        /// GetPortInfo opens this key read-only under HKEY_LOCAL_MACHINE; OpenSubKey returns null
        /// when the key is missing, and that method then reports no match.
        /// </summary>
        private const string SerialCommKey = @"HARDWARE\DEVICEMAP\SERIALCOMM";

        /// <summary>
        /// Members are numbered 1 to 8 in declaration order, so inserting one would change the byte
        /// sent for every later command.
        /// </summary>
        private enum UsbCommand : byte
        {
            ReadLicenseData = 1,
            ReadFirmwareVersion,
            BeginFirmwareUpdate,
            FirmwareUpdate,
            EndFirmwareUpdate,
            FirmwareUpdateStatus,
            WriteLicenseData,
            WriteLicenseDataStatus
        }

        private string portName;
        /// <summary>
        /// Null until Open and again after Close; Request dereferences it, so a Usb* call on a
        /// closed port throws NullReferenceException.
        /// </summary>
        private FileStream stream;

        #endregion

        #region Public Properties

        public string PortName
        {
            get { return portName; }
        }
        public bool IsOpen
        {
            get { return stream != null; }
        }

        #endregion

        #region Public Constructors

        public SerialPort(string portName)
        {
            this.portName = portName;
        }

        #endregion

        #region Public Static Methods

        public static string[] GetPortNames()
        {
            return System.IO.Ports.SerialPort.GetPortNames();
        }

        /// <summary>
        /// False both when the port has no entry in the device map and when the entry found has its
        /// DratedexUsbPort flag unset.
        /// </summary>
        public static bool IsDratedexUsbPort(string portName)
        {
            PortInfo info = GetPortInfo(portName);
            return info != null && info.DratedexUsbPort;
        }

        #endregion

        #region Public Methods

        public void Open()
        {
            // A buffer size of 1 keeps FileStream from batching bytes, and FileShare.ReadWrite
            // lets other handles open the same port.
            stream = new FileStream(portName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        }

        public void Close()
        {
            if (stream != null)
            {
                stream.Close();
                stream = null;
            }
        }

        public void UsbReadLicenseData(out byte[] data)
        {
            uint status;
            // Any nonzero status turns the reply into null, so a caller cannot tell one device
            // error from another here.
            data = Request(UsbCommand.ReadLicenseData, null, 0, out status);
            if (status != 0)
            {
                data = null;
            }
        }

        public uint UsbReadFirmwareVersion()
        {
            return RequestStatus(UsbCommand.ReadFirmwareVersion);
        }

        public void UsbBeginFirmwareUpdate(byte[] data, int count)
        {
            uint status;
            Request(UsbCommand.BeginFirmwareUpdate, data, count, out status);
        }

        public void UsbFirmwareUpdate(byte[] data, int count)
        {
            uint status;
            Request(UsbCommand.FirmwareUpdate, data, count, out status);
        }

        public void UsbEndFirmwareUpdate(byte[] data, int count)
        {
            uint status;
            Request(UsbCommand.EndFirmwareUpdate, data, count, out status);
        }

        public uint UsbFirmwareUpdateStatus()
        {
            return RequestStatus(UsbCommand.FirmwareUpdateStatus);
        }

        public void UsbWriteLicenseData(byte[] data)
        {
            uint status;
            // Sends the whole array as one payload; null data throws before anything is written
            // because Length is read first.
            Request(UsbCommand.WriteLicenseData, data, data.Length, out status);
        }

        public uint UsbWriteLicenseDataStatus()
        {
            return RequestStatus(UsbCommand.WriteLicenseDataStatus);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Finds the port in the serial device map, whose value names are the drivers' devices
        /// and whose data are the port names.
        /// </summary>
        private static PortInfo GetPortInfo(string portName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SerialCommKey))
            {
                if (key == null)
                {
                    return null;
                }
                foreach (string device in key.GetValueNames())
                {
                    // A value whose data is not a string becomes null through the as cast and
                    // never matches; a null portName throws here.
                    if (portName.Equals(key.GetValue(device) as string, StringComparison.OrdinalIgnoreCase))
                    {
                        // The flags come from substrings of the value name, so a name containing
                        // DratedexUsb also sets the plain Dratedex flag.
                        return new PortInfo(portName, device.Contains("Dratedex"), device.Contains("DratedexPcmcia"), device.Contains("DratedexUsb"));
                    }
                }
            }
            return null;
        }

        private uint RequestStatus(UsbCommand command)
        {
            uint status;
            Request(command, null, 0, out status);
            return status;
        }

        private byte[] Request(UsbCommand command, byte[] data, int count, out uint status)
        {
            byte[] request = new byte[5 + count];
            request[0] = (byte)command;
            BitConverter.GetBytes(count).CopyTo(request, 1);
            if (count > 0)
            {
                Array.Copy(data, 0, request, 5, count);
            }
            // Mono's FileStream keeps a buffer of at least 8 bytes and would send the reply bytes
            // last read into it ahead of the request; flushing first empties it.
            stream.Flush();
            stream.Write(request, 0, request.Length);
            stream.Flush();

            // The reply header holds the status in bytes 0-3 and the reply length in bytes 4-7,
            // both read in host byte order by BitConverter.
            byte[] header = ReadBytes(8);
            status = BitConverter.ToUInt32(header, 0);
            // A length of 0 gives an empty array without reading; a negative length makes the
            // array allocation throw.
            return ReadBytes(BitConverter.ToInt32(header, 4));
        }

        private byte[] ReadBytes(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            // Loops because one read may return fewer bytes than asked for; a read of 0 or less
            // ends in EndOfStreamException instead of a short buffer.
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                read += n;
            }
            return buffer;
        }

        #endregion
    }
}
