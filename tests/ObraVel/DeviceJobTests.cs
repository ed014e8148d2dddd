/*
 * Runs the window against a Device built from a license block and firmware version, then checks
 * the labels it fills, the dialog messages it raises and the image.bin the device ends up holding.
 * Block, Hex and Image build the inputs and expected bytes, so each test compares against data it
 * made itself. The test that changes the current directory restores it before asserting.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests.ObraVel
{
    /// <summary>The window's device jobs with the BCOM-USB device stand-in running.</summary>
    public class DeviceJobTests
    {
        /// <summary>
        /// Tests compare their text against this constant to pick the expected dates, and Block
        /// uses it by default.
        /// </summary>
        const string Limited = "Sample,Kelvar,BCOM-USB,1,0,0,0,0,2027,6,30,2026,6,30,0,0,0,12,2,2!";

        static byte[] Block(string text = Limited)
        {
            // Serial 12345 is what the window shows as USB-12345 below.
            return Device.License(12345, text);
        }

        /// <summary>
        /// Intel HEX: n contiguous 32-byte records from address 0 (byte i holds i), then tail at
        /// 0x11000, past a gap; the record numbered bad gets a wrong checksum.
        /// </summary>
        static string Hex(int n, string tail, int bad = -1)
        {
            // A record is byte count, address high and low bytes, type, data, then a checksum
            // making all bytes sum to zero modulo 256; the empty end record (type 1, address 0)
            // sums to 1, so it reads :00000001FF.
            Func<int, int, byte[], string> record = (address, type, data) =>
            {
                byte[] b = new byte[] { (byte)data.Length, (byte)(address >> 8), (byte)address, (byte)type }.Concat(data).ToArray();
                // Only the record at address bad * 32 gets its checksum bumped by one; the default
                // bad of -1 gives -32, which no address reaches.
                return ":" + BitConverter.ToString(b).Replace("-", "") + ((-b.Sum(x => x) + (address == bad * 32 ? 1 : 0)) & 0xFF).ToString("X2") + "\r\n";
            };
            // Record i holds bytes from (byte)(i*32), wrapping past 255; the type 4 record sets
            // the upper address to 0x0001, so the tail at 0x1000 lands at 0x11000.
            return string.Concat(Enumerable.Range(0, n).Select(i => record(i * 32, 0, Enumerable.Range(i * 32, 32).Select(x => (byte)x).ToArray())))
                + record(0, 4, new byte[] { 0, 1 }) + record(0x1000, 0, tail.Select(c => (byte)c).ToArray()) + record(0, 1, new byte[0]);
        }

        /// <summary>The image the device must hold after receiving Hex(n, tail).</summary>
        static byte[] Image(int n, string tail)
        {
            // The gap below 0x11000 is expected to hold 0xFF, with the tail directly after it.
            byte[] image = Enumerable.Repeat((byte)0xFF, 0x11000).Concat(tail.Select(c => (byte)c)).ToArray();
            // The same wrapping counter Hex wrote; for n = 2 that is bytes 0 to 63.
            for (int i = 0; i < n * 32; i++)
            {
                image[i] = (byte)i;
            }
            return image;
        }

        [Theory]
        [InlineData(Limited, "12 (Limit 75)", "DNP3 Certification", "Kelvar2000 Versions 1 and 2")]
        [InlineData("a,b,c,d,e,f,g,h,9999,12,31,2025,3,1,x,y,z,0,4,6!", "0 (Unlimited)", "DNP3 Certification and User Scripts", "Kelvar61850 Only")]
        public void FindsTheDeviceAndShowsItsLicense(string text, string runs, string caption, string product)
        {
            using (Device device = new Device(Block(text), "1.10.0.37"))
            using (Window window = new Window())
            {
                // Expected dates are written out per row, not parsed from the text.
                DateTime valid = text == Limited ? new DateTime(2027, 6, 30) : new DateTime(9999, 12, 31);
                DateTime entitled = text == Limited ? new DateTime(2026, 6, 30) : new DateTime(2025, 3, 1);
                string[] fields = { "BcomUsbPort", "USBPort", "USBSerial", "USBFirmware", "USBEntitlement", "USBValid", "USBTimesRun", "DNP3Cert", "USBProducts" };
                string[] shown = { "BCOM-USB Device Located", Device.Port, "USB-12345", "1.10.0.37", entitled.ToLongDateString(), valid.ToLongDateString(), runs, caption, product };
                Assert.Equal(shown, fields.Select(c => window[c]));
                // A rescan after clearing the serial must refill every label with the same values.
                Forms.Control(window.Form, "USBSerial").Text = "";
                window.Click("DetectDevice");
                Assert.Equal(shown, fields.Select(c => window[c]));
                Assert.Equal(Color.Green, Forms.Control(window.Form, "BcomUsbPort").ForeColor);
            }
        }

        [Fact]
        public void FirstScanOffersTheNewestFirmwareOnceAndYesStreamsIt()
        {
            string folder = Environment.CurrentDirectory;
            using (Device device = new Device(Block(), "1.10.0.37"))
            using (Dialogs dialogs = new Dialogs())
            {
                // The prompt must name 41, so the newer of the two files is the one offered.
                File.WriteAllText(Path.Combine(device.Folder, "BCOM-USB-App-v1-10.0.36.hex"), Hex(2, "v36"));
                File.WriteAllText(Path.Combine(device.Folder, "BCOM-USB-App-v1-10.0.41.hex"), Hex(2, "v41"));
                // The window runs with the device folder, which holds the hex files, as current
                // directory; finally restores it even if the window throws.
                Environment.CurrentDirectory = device.Folder;
                try
                {
                    using (Window window = new Window())
                    {
                        window.Click("DetectDevice");
                    }
                }
                finally
                {
                    Environment.CurrentDirectory = folder;
                }
                Assert.Equal("Do You Want To Update BCOM-USB Firmware (37 to 41)?", dialogs.Messages[0]);
                // Exactly one message other than the prompt, and it reports success.
                Assert.StartsWith("Download successful.", dialogs.Messages.Single(m => m != dialogs.Messages[0]));
                // Matches the v41 file byte for byte, gap filler included.
                Assert.Equal(Image(2, "v41"), File.ReadAllBytes(Path.Combine(device.Folder, "image.bin")));
            }
        }

        /// <summary>
        /// A checksum error after the first chunk went out leaves the transfer open, so the next
        /// download finds the device not idle and the one after that succeeds. 70 records make more
        /// than one chunk's worth of data.
        /// </summary>
        [Theory]
        [InlineData("1.10.0.37", "Hex File Check Sum Error, Download Cancelled", "Download failed because BCOM-USB was not idle.", "Download successful.")]
        [InlineData("1.10.0.38", "BCOM-USB firmware release 1.10.0.38", "BCOM-USB firmware release 1.10.0.38", "BCOM-USB firmware release 1.10.0.38")]
        public void NewFirmwareChecksTheHexFileAndReportsTheDeviceStatus(string version, params string[] messages)
        {
            using (Device device = new Device(Block(), version))
            using (Window window = new Window())
            using (Dialogs dialogs = new Dialogs())
            {
                string bad = Path.Combine(device.Folder, "bad.hex"), good = Path.Combine(device.Folder, "good.hex");
                // Record 66 of 70, at address 66 * 32 = 2112, carries the wrong checksum.
                File.WriteAllText(bad, Hex(70, "after a gap", 66));
                File.WriteAllText(good, Hex(70, "after a gap"));
                // Bad first, then good twice, giving the three messages in row order.
                foreach (string file in new[] { bad, good, good })
                {
                    dialogs.File = file;
                    window.Click("newFirmware");
                }
                // A message starting with its expected text is cut to that text, so trailing
                // details pass; anything else stays whole and fails.
                Assert.Equal(messages, dialogs.Messages.Select((m, i) => m.StartsWith(messages[i]) ? messages[i] : m));
                Assert.Equal(version == "1.10.0.37" ? Image(70, "after a gap") : null,
                    File.Exists(Path.Combine(device.Folder, "image.bin")) ? File.ReadAllBytes(Path.Combine(device.Folder, "image.bin")) : null);
            }
        }

        [Theory]
        [InlineData(Limited, "License file downloaded was the same as the one already installed on the BCOM-USB device")]
        [InlineData("Sample,Kelvar,BCOM-USB,1,0,0,0,0,2099,6,30,2026,6,30,0,0,0,12,2,2!", "Bad license file (fails decryption)")]
        public void NewLicenseFileReportsTheDeviceCompletionStatus(string text, string message)
        {
            using (Device device = new Device(Block(), "1.10.0.37"))
            using (Window window = new Window())
            using (Dialogs dialogs = new Dialogs())
            {
                dialogs.File = Path.Combine(device.Folder, "new.dat");
                // The file gets the block from its fifth byte on; the device holds the Limited
                // block, so only the first row matches it.
                File.WriteAllBytes(dialogs.File, Block(text).Skip(4).ToArray());
                window.Click("NewLicense");
                Assert.Equal(new[] { message }, dialogs.Messages);
            }
        }

        [Fact]
        public void DeviceWithAnEmptyLicenseBlockTakesNoLicenseFile()
        {
            using (Device device = new Device(new byte[0], "1.10.0.37"))
            using (Dialogs dialogs = new Dialogs { File = Path.Combine(device.Folder, "firmware.txt") })
            using (Window window = new Window())
            {
                // With an empty block, the only message is the no-license one.
                window.Click("NewLicense");
                Assert.Equal(new[] { "USB Device Has No Valid License Data" }, dialogs.Messages);
                Assert.Equal("USB-Invalid", window["USBSerial"]);
            }
        }

        [Fact]
        public void DevicePluggedInWhileTheWindowIsOpenIsFoundWithoutAClick()
        {
            using (Window window = new Window())
            {
                Assert.Equal("No BCOM-USB or Sentinel Key Located", window["BcomUsbPort"]);
                using (new Device(Block(), "1.10.0.37"))
                {
                    // Waits, up to a limit of 10, for the label to change with no click made.
                    Assert.True(Forms.PumpUntil(() => window["BcomUsbPort"] == "BCOM-USB Device Located", 10));
                    Assert.Equal("USB-12345", window["USBSerial"]);
                }
            }
        }
    }
}
