using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using ObraVel;

namespace Tests
{
    /// <summary>
    /// The BCOM-USB device stand-in at /dev/ttyUSB50, started through its start script with a
    /// temporary state folder; disposing it stops the stand-in and deletes the folder.
    /// </summary>
    sealed class Device : IDisposable
    {
        public const string Port = "/dev/ttyUSB50";
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly Process script;

        public Device(byte[] license, string version)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllBytes(Path.Combine(Folder, "license.dat"), license);
            File.WriteAllText(Path.Combine(Folder, "firmware.txt"), version);
            string start = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/BcomUsbDevice/start.sh");
            script = Process.Start("bash", start + " " + Folder + " 50");
            for (int i = 0; i < 100 && !File.Exists(Port); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>A license block: the serial number, then each character of text encrypted.</summary>
        public static byte[] License(int serial, string text)
        {
            UsbSec sec = new UsbSec { IsDratedexBcom = true, SerialNumber = serial };
            List<byte> block = new List<byte>(BitConverter.GetBytes(serial));
            foreach (char c in text)
            {
                block.AddRange(BitConverter.GetBytes(sec.Encrypt(c)));
            }
            return block.ToArray();
        }

        public void Dispose()
        {
            Process.Start("bash", "-c \"kill -TERM " + script.Id + "\"").WaitForExit();
            script.WaitForExit(10000);
            Directory.Delete(Folder, true);
        }
    }
}
