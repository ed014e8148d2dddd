/*
 * Checks SerialPort.IsDratedexUsbPort against two entries written to the serial device map under
 * HKEY_LOCAL_MACHINE, then removes them.
 */
using Microsoft.Win32;
using MelviFen;
using Xunit;

namespace Tests.MelviFen
{
    public class SerialPortTests
    {
        [Fact]
        public void ClassifiesPortsFromTheSerialDeviceMap()
        {
            using (RegistryKey map = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
            {
                map.SetValue(@"\Device\DratedexUsb7", "/dev/ttyUSB58");
                map.SetValue(@"\Device\Serial7", "/dev/ttyS58");
                try
                {
                    Assert.True(SerialPort.IsDratedexUsbPort("/dev/ttyUSB58"));
                    Assert.False(SerialPort.IsDratedexUsbPort("/dev/ttyS58"));
                    // A port with no entry in the map is also not counted as a Dratedex USB port.
                    Assert.False(SerialPort.IsDratedexUsbPort("/dev/ttyUSB59"));
                }
                finally
                {
                    // Removed in finally so a failed assertion does not leave the entries behind
                    // for later runs.
                    map.DeleteValue(@"\Device\DratedexUsb7");
                    map.DeleteValue(@"\Device\Serial7");
                }
            }
        }
    }
}
