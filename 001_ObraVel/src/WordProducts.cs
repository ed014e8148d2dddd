/*
 * Windows Forms window that finds a license device, decodes its license block and fills the form's
 * text boxes. There are two kinds of device: a serial-port device located through MelviFen,
 * and a key opened through Sentinel. On Shown, LookForAnyDevice runs UpdateUSBPort first
 * (FindUsb, license read, USBInfo, firmware version, offer of the newest hex file) and calls
 * FindSentinel only when no serial device is found; a DeviceChanged event reruns UpdateUSBPort.
 * The license button dispatches on the static connection flags, and the firmware button streams an
 * Intel HEX file through installNewFirmware and Download. Port, EncryptedLicenseData and the
 * Edate/VDate/PCode/TimesRun/Flags fields are shared between these steps and reset on every serial
 * scan.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using MelviFen;
using BaseData;

namespace ObraVel
{
    public partial class WordProducts : Form
    {
        public WordProducts()
        {
            InitializeComponent();           
        }

        /// <summary>
        /// Rescans the serial device; a false result from UpdateUSBPort, meaning the port failed to
        /// open or held no license data, ends the application.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (UpdateUSBPort(true) == false)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Completion codes from UsbWriteLicenseDataStatus, turned into messages in NewBcomLicense;
        /// 0 means success.
        /// </summary>
        const int IO_STS_WRONG_SERIAL_NUMBER = 1;
        const int IO_STS_MISMATCHED_SERIAL_NUMBER = 2;
        const int IO_STS_INVALID_LICENSE_FILE = 3;
        const int IO_STS_SECURITY_VIOLATION = 4;
        const int IO_STS_NO_CHANGE = 5;
        /// <summary>
        /// Result of UsbFirmwareUpdateStatus that Download reports as the device not being idle.
        /// </summary>
        const int BCOM_USB_ERROR_RESTART = 11;
        const string TrialBaseFileName = "S808-1117.dat";
        /// <summary>
        /// Baseline dates. USBInfo sets each component by adding the gap between the parsed field
        /// and the current value, so these must start as valid dates.
        /// </summary>
        private DateTime Edate = new DateTime(2000, 1, 1);
        private DateTime VDate = new DateTime(2000, 1, 1);
        /// <summary>
        /// Serial number decoded by the latest USBInfo call and handed to UsbSec before decryption.
        /// </summary>
        static private int SNum;

        /// <summary>
        /// Outputs of USBInfo for the serial device, cleared at the start of every UpdateUSBPort.
        /// </summary>
        private int PCode;
        private int TimesRun;
        private int Flags;
        /// <summary>
        /// Set at the first firmware offer, so later rescans from DeviceChanged or the Detect
        /// button never ask again in this process.
        /// </summary>
        private bool AskedForUpdateOnce;
        static private string[] spns;
        /// <summary>
        /// License block read from the serial device. Its first four bytes are the serial number,
        /// least significant first, and SerialNumberFromUSB and NewBcomLicense reuse them.
        /// </summary>
        static private byte[] EncryptedLicenseData;
        /// <summary>
        /// Serial number of the Sentinel key, assembled in FindSentinel and put in front of
        /// license files in NewSentinelLicense.
        /// </summary>
        static int SentinelSerialNumber;
        /// <summary>
        /// Connection flags shared across handlers; NewLicense_Click and newFirmware_Click branch
        /// on them.
        /// </summary>
        static bool BCOMUSB_Connected;
        static bool Sentinel_Connected;
        static bool Trial_Connected;
        /// <summary>
        /// Port chosen by FindUsb. It is left closed between operations, and each operation opens
        /// it itself.
        /// </summary>
        SerialPort Port;
        BaseData.DeviceChange deviceChange;

        private void Exit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Reads one text line of the stream into HexLine and its length into HexLineSize,
        /// returning false once the file has nothing more. Bytes below space, carriage returns
        /// included, are dropped. The line ends at byte 0x0a, and empty lines are skipped rather
        /// than returned. A last line with no terminator is still returned as true.
        /// </summary>
        bool CompileString(FileStream f, ref byte[] HexLine,ref int HexLineSize)
        {
            int i;
            const byte LF = 0x0a;

            for (HexLineSize = i = 0; ; )
            {
                i = f.ReadByte();
                switch (i)
                {
                    // End of stream: the file is closed here, so the caller finds it closed after
                    // a false return.
                    case -1:
                        f.Close();
                        return (HexLineSize > 0);
                    case LF:
                        // Empty line: keep reading instead of returning a zero-length line.
                        if (HexLineSize > 0)
                        {
                            return (true);
                        }
                        else
                            continue;
                    default:
                        // Control bytes are discarded and printable bytes appended.
                        if (i >= ' ')
                        {
                            HexLine[HexLineSize++] = (byte)i;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Value of one ASCII hex digit in either case. Any other byte counts as 0, so a bad
        /// character yields 0 here rather than an error.
        /// </summary>
        int HexDigitValue(byte c)
        {
            if ((c >= '0') && (c <= '9'))
            {
                return (c - '0');
            }
            if ((c >= 'A') && (c <= 'F'))
            {
                return (c - 'A' + 10);
            }
            if ((c >= 'a') && (c <= 'f'))
            {
                return (c - 'a' + 10);
            }
            return (0);
        }

        /// <summary>
        /// Parses len hex digits starting at index, most significant first. For "1F", 0 is shifted
        /// and 1 added, then 1 is shifted to 16 and 15 added, giving 31.
        /// </summary>
        int HexFileValue(byte[] str,int index,int len)
        {
            int k;

            k = 0;
            while (len-- > 0)
            {
                k <<= 4;
                k += HexDigitValue(str[index++]);
            }
            return (k);
        }

        /// <summary>
        /// Chooses the device call Download uses: the opening chunk, the following chunks, or the
        /// closing call that also reads the result.
        /// </summary>
        enum DownloadType { First, Middle, Last };
        
        /// <summary>
        /// Writes Value as four bytes, least significant first, at Record[offset] onward, so
        /// 0x00001234 becomes 34 12 00 00. installNewFirmware uses it for both the sequence number
        /// and the start address in each chunk header.
        /// </summary>
        private void EncodeDword(byte[] Record,uint Value,int offset)
        {
            int i;

            for (i = 0; i < 4; i++)
            {
                Record[offset++] = (byte)(Value & 0xFF);
                Value >>= 8;
            }
        }

        /// <summary>
        /// Collects bytes from index up to the next ',' or '!' and returns them as a string. A
        /// comma is stepped over, but index stays on an exclamation mark, so once the terminator is
        /// reached every later call returns null without moving. An empty field between two commas
        /// also yields null, because LicStr starts as null.
        /// </summary>
        string LicenseString(byte[] DecryptedLicenseData,ref int index)
        {
            string LicStr;

            LicStr = null;
            while ((DecryptedLicenseData[index] != ',') && (DecryptedLicenseData[index] != '!'))
            {
                LicStr += (char)DecryptedLicenseData[index++];
            }
            if (DecryptedLicenseData[index] != '!')
            {
                index++;
            }
            return (LicStr);
        }

        /// <summary>
        /// Caption for the main product code; any value outside 1 to 4 gives "Unknown".
        /// </summary>
        public string ProductName(int PCode)
        {
            switch (PCode)
            {
                case 1:
                    return ("Kelvar2000 Version 1");
                case 2:
                    return ("Kelvar2000 Versions 1 and 2");
                case 3:
                    return ("Kelvar2000 Version 2");
                case 4:
                    return ("Kelvar61850 Only");
            }
            return ("Unknown");
        }

        /// <summary>
        /// Decrypts a license block and parses its comma-separated fields into the ref outputs.
        /// Bytes 0 to 3 hold the serial number. The rest is read in groups of loops bytes (4 when
        /// IsBcomBoard, otherwise 2), and UsbSec decrypts each group into one character. With
        /// Is61850 the text decoded from 0x400 bytes further on is parsed as a separate section.
        /// Returns false when a date field fails to parse or a date or run count fails its check;
        /// outputs already set stay set.
        /// </summary>
        public bool USBInfo(byte[] EncryptedLicenseData, bool IsBcomBoard, bool Is61850, ref DateTime Vdate, ref DateTime Edate, ref int PCode, ref int TimesRun, ref int Flags)
        {
            int i, j, value, len, loops;
            byte[] UsbByte;
            UsbSec Decrypt = new UsbSec();

            Decrypt.IsDratedexBcom = IsBcomBoard;
            loops = IsBcomBoard ? 4 : 2;
            // Little-endian serial number: bytes 10 27 00 00 give 0x2710 = 10000. It keys the
            // decryption and is also kept in the static SNum.
            SNum = 0;
            for (i = 0; i < 4; ++i)
            {
                SNum += EncryptedLicenseData[i] << (i * 8);
            }

            Decrypt.SerialNumber = SNum;
            // One decoded byte per group, plus one extra slot for the terminator written below.
            UsbByte = new byte[(EncryptedLicenseData.Length / loops) + 1];
            j = 0;
            i = Is61850 ? (0x400 + 4) : 4;
            // Length rounded down to a multiple of 4, which drops a trailing partial group. A
            // 14-byte block gives len 12, and with 2-byte groups starting at byte 4 that decodes
            // four characters.
            len = EncryptedLicenseData.Length & 0xFFFC;
            while (i < len)
            {
                value = 0;
                for (int k = 0; k < loops; k++)
                {
                    // Group bytes are combined least significant first before decryption.
                    value += (EncryptedLicenseData[i++] & 0xFF) << (k * 8);
                }

                UsbByte[j++] = (byte)(Decrypt.Decrypt(value));
            }

            // Puts a '!' at the end so LicenseString stops inside the buffer even if the decrypted
            // text has none.
            UsbByte[UsbByte.Length - 1] = (byte)'!';

            i = 0;
            if (Is61850 == true)
            {
                // The 61850 section must begin with an "&" field; otherwise the method returns
                // true and leaves every output untouched.
                if (LicenseString(UsbByte, ref i) != "&")
                {
                    return true;
                }
                // Next come the product bit mask, then the entitlement date and then the validity
                // date, each as year, month and day fields.
                try
                {
                    PCode = Convert.ToInt32(LicenseString(UsbByte, ref i));
                }
                catch
                {
                    MessageBox.Show("Corrupt License File on USB Dongle");
                    return false;
                }
                try
                {
                    // Each date is built by adding the gap between the parsed field and the
                    // current component. From 1 January 2000, year "2026" adds 26, month "7" adds
                    // 6 and day "31" adds 30, giving 31 July 2026. A field that fails to parse
                    // aborts with a message, while an add outside DateTime's range is ignored and
                    // the date stays as it was.
                    j = Convert.ToInt32(LicenseString(UsbByte, ref i)) - Edate.Year;
                }
                catch
                {
                    MessageBox.Show("Corrupt License File on USB Dongle");
                    return false;
                }

                try
                {
                    Edate = Edate.AddYears(j);
                }
                catch
                {
                }

                try
                {
                    j = Convert.ToInt32(LicenseString(UsbByte, ref i)) - Edate.Month;
                }
                catch
                {
                    MessageBox.Show("Corrupt License File on USB Dongle");
                    return false;
                }

                try
                {
                    Edate = Edate.AddMonths(j);
                }
                catch
                {
                }

                try
                {
                    j = Convert.ToInt32(LicenseString(UsbByte, ref i)) - Edate.Day;
                }
                catch
                {
                    MessageBox.Show("Corrupt License File on USB Dongle");
                    return false;
                }
                try
                {
                    Edate = Edate.AddDays(j);
                }
                catch
                {
                }

                try
                {
                    j = Convert.ToInt32(LicenseString(UsbByte, ref i)) - Vdate.Year;
                }
                catch
                {
                    MessageBox.Show("Corrupt License File on USB Dongle");
                    return false;
                }
                try
                {
                    Vdate = Vdate.AddYears(j);
                }
                catch
                {
                }

                try
                {
                    j = Convert.ToInt32(LicenseString(UsbByte, ref i)) - Vdate.Month;
                }
                catch
                {
                    MessageBox.Show("Corrupt License File on USB Dongle");
                    return false;
                }
                try
                {
                    Vdate = Vdate.AddMonths(j);
                }
                catch
                {
                }

                try
                {
                    j = Convert.ToInt32(LicenseString(UsbByte, ref i)) - Vdate.Day;
                }
                catch
                {
                    MessageBox.Show("Corrupt License File on USB Dongle");
                    return false;
                }
                try
                {
                    Vdate = Vdate.AddDays(j);
                }
                catch
                {
                }

                return true;
            }

            // Main section layout: eight leading fields this method skips, the validity date
            // (year, month, day), the entitlement date, three more skipped fields, the run count,
            // the product code and the flags.
            LicenseString(UsbByte, ref i);
            LicenseString(UsbByte, ref i);
            LicenseString(UsbByte, ref i);
            LicenseString(UsbByte, ref i);
            LicenseString(UsbByte, ref i);
            LicenseString(UsbByte, ref i);
            LicenseString(UsbByte, ref i);
            LicenseString(UsbByte, ref i);

            try
            {
                // The validity date is built the same way. A resulting year of 9000 or more is
                // what UpdateUSBPort and FindSentinel show as unlimited runs.
                j = Convert.ToInt32(LicenseString(UsbByte, ref i)) - Vdate.Year;
            }
            catch
            {
                MessageBox.Show("Corrupt License File on USB Dongle");
                return false;
            }
            try
            {
                Vdate = Vdate.AddYears(j);
            }
            catch
            {
            }

            try
            {
                j = Convert.ToInt32(LicenseString(UsbByte, ref i)) - Vdate.Month;
            }
            catch
            {
                MessageBox.Show("Corrupt License File on USB Dongle");
                return false;
            }
            try
            {
                Vdate = Vdate.AddMonths(j);
            }
            catch
            {
            }

            try
            {
                j = Convert.ToInt32(LicenseString(UsbByte, ref i)) - Vdate.Day;
            }
            catch
            {
                MessageBox.Show("Corrupt License File on USB Dongle");
                return false;
            }
            try
            {
                Vdate = Vdate.AddDays(j);
            }
            catch
            {
            }

            // A validity year before 2000 fails the whole license.
            if ((Vdate.Month < 1) || (Vdate.Month > 12) || (Vdate.Day < 1) || (Vdate.Day > 31) || (Vdate.Year < 2000))
            {
                return false;
            }

            // The entitlement date follows the same steps and the same year check.
            try
            {
                j = Convert.ToInt32(LicenseString(UsbByte, ref i)) - Edate.Year;
            }
            catch
            {
                MessageBox.Show("Corrupt License File on USB Dongle");
                return false;
            }
            try
            {
                Edate = Edate.AddYears(j);
            }
            catch
            {
            }

            try
            {
                j = Convert.ToInt32(LicenseString(UsbByte, ref i)) - Edate.Month;
            }
            catch
            {
                MessageBox.Show("Corrupt License File on USB Dongle");
                return false;
            }
            try
            {
                Edate = Edate.AddMonths(j);
            }
            catch
            {
            }

            try
            {
                j = Convert.ToInt32(LicenseString(UsbByte, ref i)) - Edate.Day;
            }
            catch
            {
                MessageBox.Show("Corrupt License File on USB Dongle");
                return false;
            }
            try
            {
                Edate = Edate.AddDays(j);
            }
            catch
            {
            }

            if ((Edate.Month < 1) || (Edate.Month > 12) || (Edate.Day < 1) || (Edate.Day > 31) || (Edate.Year < 2000))
            {
                return false;
            }

            // Three fields before the run count are skipped.
            LicenseString(UsbByte, ref i);
            LicenseString(UsbByte, ref i);
            LicenseString(UsbByte, ref i);

            // A negative run count fails the license.
            try
            {
                TimesRun = Convert.ToInt32(LicenseString(UsbByte, ref i));
            }
            catch
            {
                MessageBox.Show("Corrupt License File on USB Dongle");
                return false;
            }
            if (TimesRun < 0)
            {
                return false;
            }

            // The product code goes through ToInt16, so a value outside the 16-bit range fails
            // like a non-numeric field.
            try
            {
                PCode = Convert.ToInt16(LicenseString(UsbByte, ref i));
            }
            catch
            {
                MessageBox.Show("Corrupt License File on USB Dongle");
                return false;
            }
            try
            {
                Flags = Convert.ToInt32(LicenseString(UsbByte, ref i));
            }
            catch
            {
                MessageBox.Show("Corrupt License File on USB Dongle");
                return false;
            }
            return (true);
        }

        /// <summary>
        /// Folds every adapter's hardware address into one int by shifting byte i left by i squared
        /// and XORing it in. A six-byte address uses shifts 0, 1, 4, 9, 16 and 25, so byte 0x02 at
        /// position 2 becomes 0x20. The result depends on which adapters are present, and TrialCode
        /// mixes it into its code.
        /// </summary>
        private int EncodeNetworkInterfaces()
        {
            int i;
            int EncodedValue;

            EncodedValue = 0;
           
            IPGlobalProperties computerProperties = IPGlobalProperties.GetIPGlobalProperties();
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            if (nics != null && nics.Length >= 1)
            {
                 foreach (NetworkInterface adapter in nics)
                {
                    IPInterfaceProperties properties = adapter.GetIPProperties();
                    PhysicalAddress pa = adapter.GetPhysicalAddress();
                    byte[] bytes = pa.GetAddressBytes();
                    if (bytes.Length == 0)
                    {
                        break;
                    }
                    for (i = 0; i < bytes.Length; i++)
                    {                        
                        EncodedValue ^= bytes[i] << (i * i);
                    } 
                }
            }

            return EncodedValue;
        }

        /// <summary>
        /// Filter used by TrialCode: properties whose names start with "Curr", and LoadPercentage,
        /// are left out of the code.
        /// </summary>
        bool ValidName(string str)
        {
            if (str.Substring(0, 4) == "Curr")
                return false;
            if (str == "LoadPercentage")
                return false;
            return true;
        }

        /// <summary>
        /// Machine code taken from the Win32_Processor WMI class. Each processor's ProcessorId adds
        /// the value of its first eight hex digits, and every other non-null property that passes
        /// ValidName adds the sum of its characters' code points. The total is XORed with
        /// EncodeNetworkInterfaces and masked to 31 bits so it is never negative. ReadTrialData
        /// uses such a code as the serial number of a license block.
        /// </summary>
        int TrialCode()
        {
            int Code;
            string mobj;

            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_Processor");

            Code = 0;

            foreach (ManagementObject queryObj in searcher.Get())
            {
                foreach (PropertyData p in queryObj.Properties)
                {
                    if (p.Name == "ProcessorId")
                    {
                        mobj = p.Value.ToString();
                        // At most eight hex digits are kept, so the text fits Convert.ToInt32 with
                        // base 16.
                        if (mobj.Length > 8)
                        {
                            mobj = mobj.Substring(0, 8);
                        }

                        Code += Convert.ToInt32(mobj, 16);
                    }
                    else
                    {
                        if (p.Value != null)
                        {
                            if (ValidName(p.Name))
                            {
                                mobj = p.Value.ToString();

                                foreach (char ch in mobj)
                                {
                                    Code += ch; ;
                                }
                            }
                        }
                    }
                }
            }

            Code ^= EncodeNetworkInterfaces();
           

            return (Code & 0x7FFFFFFF);
        }

        /// <summary>
        /// Returns the first port that IsDratedexUsbPort accepts and that opens, closed again, or null
        /// when there is none. Each candidate is opened and closed only as a probe. A second usable
        /// port is shown in USBPort as "first/second" and ends the search, but the first is still
        /// the one returned. With Verbose ticked, every name and choice is echoed in a message box.
        /// </summary>
        private SerialPort FindUsb()
        {
            SerialPort sp = null;
            SerialPort sp2;

            try
            {
                spns = SerialPort.GetPortNames();
            }
            catch
            {
                spns = null;
            }

            if (spns == null)
            {
                if (Verbose.Checked)
                {
                    MessageBox.Show("No Kelvar Serial Ports");
                }
                return (sp);
            }
            
            foreach (string str in spns)
            {
                if (Verbose.Checked)
                {
                    MessageBox.Show(str);
                }
                
                if (SerialPort.IsDratedexUsbPort(str))
                {                   
                    sp2 = new SerialPort(str);
                    try
                    {
                        sp2.Open();
                    }
                    catch
                    {
                        continue;
                    }

                    sp2.Close();
                    if (sp == null)
                    {
                        sp = sp2;
                    if (Verbose.Checked)
                    {
                            MessageBox.Show("FirstPort set to " + sp.PortName);
                        }
                         USBPort.Text = sp.PortName;
                        continue;
                    }
                    else
                    {
                        USBPort.Text = sp.PortName + "/" + sp2.PortName;
                        
                        if (Verbose.Checked)
                        {
                            MessageBox.Show("FindUsb returning " + USBPort.Text);
                        }
                       
                        return (sp);
                    }
                }            
            }
            
            return (sp);
        }

        /// <summary>
        /// Serial number from the first four bytes of EncryptedLicenseData, least significant
        /// first, as decimal text. With no block read the array access throws, and NewBcomLicense
        /// catches that.
        /// </summary>
        private string SerialNumberFromUSB()
        {
            string SerialString;
            int i, value;

            value = 0;
            for (i = 0; i < 4; i++)
            {
                value = value | (EncryptedLicenseData[i] << (i * 8));
            }
            SerialString = value.ToString();
            return SerialString;
        }

        private string FirmwareVersionfromUsb(ref int Octet)
        {
            uint value;
            string ver;
            int j;

            ver = "";
            value = Port.UsbReadFirmwareVersion();
            for (j = 0; j < 4; j++)
            {
                Octet = (int)((value >> (j * 8)) & 0xFF);
                if (j != 0)
                {
                    ver = ver + ".";
                }
                ver = ver + Octet.ToString();
            }
            return (ver);
        }

        /// <summary>
        /// Rescans for the serial-port device, decodes its license into the form and may offer a
        /// firmware update. Returns false only when the port fails to open or holds no license
        /// data, and the button and device-change handlers then exit the application. Finding no
        /// device still returns true after hiding the detail fields, which lets LookForAnyDevice go
        /// on to FindSentinel.
        /// </summary>
        private bool UpdateUSBPort(bool considerFirmware)
        {
            bool status;
            int p, q, q2, val, Octet;
            string FName;
            string[] files;

            Octet = 0;
            val = 0;
            q = 0;
            FName = null;

            Port = FindUsb();

            // Clears the results of any earlier scan so that stale values never show for a new
            // device.
            PCode = 0;
            TimesRun = 0;
            Flags = 0;
            Edate = new DateTime(2000, 1, 1);
            VDate = new DateTime(2000, 1, 1);

            BCOMUSB_Connected = false;
            if (Port == null)
            {
                BcomUsbPort.Text = "No BCOM-USB or Sentinel Device Found";
                WordPort.Visible = false;
                WordSerial.Visible = false;
                WordFirmware.Visible = false;
                WordEntitlement.Visible = false;
                WordProds.Visible = false;
                WordTimesRun.Visible = false;
                WordValid.Visible = false;
                USBPort.Visible = false;
                USBSerial.Visible = false;
                USBFirmware.Visible = false;
                USBEntitlement.Visible = false;
                USBTimesRun.Visible = false;
                USBValid.Visible = false;
                DNP3Cert.Visible = false;
                DNP3CertLabel.Visible = false;
                USBProducts.Visible = false;
                Products61850.Visible = false;
                P61850label.Visible = false;
                E61850label.Visible = false;
                V61850label.Visible = false;
                Heading61850.Visible = false;
                Entitlement61850.Visible = false;
                Valid61850.Visible = false;
                BcomUsbPort.ForeColor = Color.Red;
                return (true);
            }

            try
            {
                Port.Open();
            }
            catch
            {
                MessageBox.Show("BCOM USB device open error");
                return (false);
            }

            // A null block disables NewLicense; a null or empty block ends the scan with false.
            Port.UsbReadLicenseData(out EncryptedLicenseData);
            status = (EncryptedLicenseData == null);
            if (status)
            {
                NewLicense.Enabled = false;
            }
            else
            {
                status = (EncryptedLicenseData.Length <= 0);
                BCOMUSB_Connected = !status;
            }

            if (status)
            {
                MessageBox.Show("USB Device Has No Valid License Data");
                Port.Close();
                USBSerial.Text = "USB-Invalid";
                return (false);
            }

            USBFirmware.Text = FirmwareVersionfromUsb(ref Octet);

            // Parses with 4-byte groups and the main section only; the dates and codes it sets are
            // displayed below.
            USBInfo(EncryptedLicenseData, true, false, ref VDate, ref Edate, ref PCode, ref TimesRun, ref Flags);

            USBEntitlement.Text = Edate.ToLongDateString();
            // A validity year of 9000 or more is shown as unlimited runs.
            if (VDate.Year < 9000)
            {
                USBTimesRun.Text = TimesRun.ToString() + " (Limit 75)";
            }
            else
            {
                USBTimesRun.Text = TimesRun.ToString() + " (Unlimited)";
            }
            USBValid.Text = VDate.ToLongDateString();

            // Bits 1 and 2 of Flags (mask 6) choose the capability caption; FindSentinel uses the
            // same mapping.
            switch (Flags & 6)
            {
                default:
                    DNP3Cert.Text = "Disabled";
                    break;
                case 2:
                    DNP3Cert.Text = "DNP3 Certification";
                    break;
                case 4:
                    DNP3Cert.Text = "User DNP3 Scripts";
                    break;
                case 6:
                    DNP3Cert.Text = "DNP3 Certification and User Scripts";
                    break;
            }

            USBProducts.Text = ProductName(PCode);

            Products61850.Text = "None";
            USBSerial.Text = "USB-" + SerialNumberFromUSB();
            Port.Close();

            BcomUsbPort.Text = "BCOM-USB Device Located";
            BcomUsbPort.ForeColor = Color.Green;
            WordPort.Visible = true;
            WordSerial.Visible = true;
            WordFirmware.Visible = true;
            WordEntitlement.Visible = true;
            WordProds.Visible = true;
            WordValid.Visible = true;
            WordTimesRun.Visible = true;
            USBPort.Visible = true;
            USBSerial.Visible = true;
            USBFirmware.Visible = true;
            USBEntitlement.Visible = true;
            USBProducts.Visible = true;
            Products61850.Visible = true;
            Entitlement61850.Visible = false;
            P61850label.Visible = true;
            E61850label.Visible = false;
            V61850label.Visible = false;
            Heading61850.Visible = true;
            Valid61850.Visible = false;
            USBTimesRun.Visible = true;
            USBValid.Visible = true;
            DNP3Cert.Visible = true;
            DNP3CertLabel.Visible = true;
            BCOMUSB_Connected = true;
            Sentinel_Connected = false;
            // Searches the working directory for firmware files matching this pattern and keeps
            // the one whose number before the extension is highest, with that number in val.
            files = Directory.GetFiles(".", "BCOM-USB-App-v1-10.0.*.hex");
            foreach (string file in files)
            {

                p = file.Length;
                do              // skip back to the period
                {
                    if (--p <= 0)
                    {
                        break;
                    }
                }
                while (file[p] != '.');

                // Digits are read from right to left with growing place value. For
                // "...10.0.41.hex", the digits 1 and then 4 give q = 1 + 40 = 41, and the period
                // before them ends the loop.
                q = 0;
                for (q2 = 1; ; )
                {
                    if (--p <= 0)
                    {
                        break;
                    }
                    if ((file[p] < '0') || (file[p] > '9'))
                    {
                        break;
                    }
                    q += (file[p] - '0') * q2;
                    q2 *= 10;
                }
                // Strictly greater, so the first file wins a tie; val starts at 0, so a file
                // numbered 0 is never chosen.
                if (q > val)
                {
                    val = q;
                    FName = file;
                }
                
            }

            // The offer is made at most once per run and only when the caller asks for it. No
            // offer is made when the device's top version byte is 38, which agrees with the
            // refusal in newFirmware_Click for version 1.10.0.38.
            if (!AskedForUpdateOnce && considerFirmware)
            {
                AskedForUpdateOnce = true;
                if (Octet != 38)
                {
                    // An update is offered only for a file numbered above the device's top version
                    // byte.
                    if (val > Octet)
                    {
                        if (MessageBox.Show("Do You Want To Update BCOM-USB Firmware (" + Octet + " to " + val + ")?", "New Firmware Found", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            installNewFirmware(FName);
                        }
                    }
                }
            }

            return (true);
        }

        /// <summary>
        /// Sends one assembled chunk through the device call for its position in the transfer,
        /// steps the progress bar and then waits. The delays come from the hidden Msec, Msec2 and
        /// Msec3 boxes (2500, 1000 and 1000 ms, as set in WordProducts_Load), and a non-numeric
        /// value falls back to 1 ms. The Last case also reads the update status, closes Port and
        /// reports the result.
        /// </summary>
        private void Download(SerialPort Port, byte[] Record, int BytesCompiled, DownloadType DType)
        {
            int Msec;
            
            switch (DType)
            {
                case DownloadType.First:
                    PBar.PerformStep();
                    Port.UsbBeginFirmwareUpdate(Record, BytesCompiled);

                    try
                    {
                        Msec = Convert.ToInt32(this.Msec.Text);
                    }
                    catch
                    {
                        Msec = 1;
                    }
                    Thread.Sleep(Msec);
                    break;
                case DownloadType.Middle:
                    PBar.PerformStep();
                    Port.UsbFirmwareUpdate(Record, BytesCompiled);

                    try
                    {
                        Msec = Convert.ToInt32(this.Msec2.Text);
                    }
                    catch
                    {
                        Msec = 1;
                    }
                    Thread.Sleep(Msec);
                    break;
                case DownloadType.Last:
                    PBar.PerformStep();
                    Port.UsbEndFirmwareUpdate(Record, BytesCompiled);

                    try
                    {
                        Msec = Convert.ToInt32(Msec3.Text);
                    }
                    catch
                    {
                        Msec = 1;
                    }
                    Thread.Sleep(Msec);
                    uint status;
                    // The status is read only after the closing chunk and its delay: 0 means
                    // success, and BCOM_USB_ERROR_RESTART means the device was busy.
                    status = Port.UsbFirmwareUpdateStatus();
                    Port.Close();
                    PBar.Value = PBar.Maximum;

                    switch (status)
                    {
                        case 0:
                            MessageBox.Show("Download successful. Wait for channel error LEDs on front of BCOM-USB to blink, then cycle power by disconnecting and reconnecting the USB cable");
                            break;

                        case BCOM_USB_ERROR_RESTART:
                            MessageBox.Show("Download failed because BCOM-USB was not idle. Please stop the Kelvar2000 (if running), remove the BCOM-USB cable, re-insert the cable, and try again");
                            break;

                        default:
                            MessageBox.Show("Download error, please contact Kelvar reporting error code 0x" + Convert.ToString(status, 16));
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Tries the serial-port device first and falls back to the Sentinel key only when that
        /// scan succeeded without finding a device. With Verbose ticked, each stage asks for OK or
        /// Cancel, and Cancel returns false at once. On the key path, the validity date comes back
        /// through a local copy, while FindSentinel fills the other fields itself.
        /// </summary>
        private bool LookForAnyDevice(bool ConsiderFirmware)
        {
            bool status;
            DateTime xVDate;
            DateTime xEdate;

            xEdate = new DateTime(2000, 1, 1);
            xVDate = new DateTime(2000, 1, 1);

            if (Verbose.Checked && (MessageBox.Show("Looking for BCOM-USB Device", "Cancel to Exit", MessageBoxButtons.OKCancel) != DialogResult.OK))
            {
                return (false);
            }

            status = UpdateUSBPort(ConsiderFirmware);

            if (Verbose.Checked && (MessageBox.Show("BCOM-USB Status is " + BCOMUSB_Connected, "Cancel to Exit", MessageBoxButtons.OKCancel) != DialogResult.OK))
            {
                return (false);
            }

            // Stops here when the port failed (false) or a serial device was found (true).
            if (!status || BCOMUSB_Connected)
            {
                return (status);
            }

            if (Verbose.Checked && (MessageBox.Show("Looking for Sentinel Device", "Cancel to Exit", MessageBoxButtons.OKCancel) != DialogResult.OK))
            {
                return (false);
            }

            FindSentinel(ref xVDate, ref xEdate, ref PCode, ref TimesRun, ref Flags);

            if (Verbose.Checked && (MessageBox.Show("Sentinel status is " + Sentinel_Connected, "Cancel to Exit", MessageBoxButtons.OKCancel) != DialogResult.OK))
            {
                return (false);
            }

            // To get here BCOMUSB_Connected was false, so this depends on FindSentinel having set
            // Sentinel_Connected.
            if (Sentinel_Connected || BCOMUSB_Connected)
            {
                BcomUsbPort.ForeColor = Color.Green;
                WordPort.Visible = true;
                WordSerial.Visible = true;
                USBPort.Visible = true;
                USBSerial.Visible = true;
                USBFirmware.Text = "N/A";
                WordFirmware.Visible = true;
                USBFirmware.Visible = true;
                USBTimesRun.Visible = true;
                DNP3Cert.Visible = true;
                USBValid.Visible = true;
                BcomUsbPort.Text = "Sentinel Key Found";
                USBValid.Text = xVDate.ToLongDateString();
            }

            return (true);
        }
        private void newFirmware_Click(object sender, EventArgs e)
        {
            if ((Sentinel_Connected) || (Trial_Connected))
            {
                MessageBox.Show("Request only valid for Kelvar's BCOM_USB device");
                return;
            }
            if (USBFirmware.Text == "1.10.0.38")
            {
                MessageBox.Show("BCOM-USB firmware release 1.10.0.38 cannot be updated");
                return;
            }
            OpenHexFile.InitialDirectory = @"C:\";
            OpenHexFile.FileName = "*.hex";
            if (OpenHexFile.ShowDialog() == DialogResult.OK)
            {
                installNewFirmware(OpenHexFile.FileName);
            }
        }

        /// <summary>
        /// Streams an Intel HEX file to the device in chunks. Each line is checked by its checksum,
        /// and data records are gathered into Record. Every chunk is an 8-byte header (sequence
        /// number, then start address, both little-endian) followed by contiguous data. A chunk is
        /// sent when the next address is not contiguous or the chunk nears MaxRecSize, and the
        /// end-of-file record sends the last one through Download's Last path.
        /// </summary>
        private void installNewFirmware(string FirmwareFileName)
        {
            uint RecType = 0;
            uint ExtLinearAddr = 0;
            uint ExtSegmentAddr = 0;
            // All-ones marker that no computed address matches, so the first data record always
            // starts a new chunk header.
            uint LinearAddress = 0xFFFFFFFF;
            uint Address;
            uint SeqNo = 1;
            FileStream HF;
            int byte_count;
            int CheckSum;
            int i;
            int BytesCompiled = 0;
            int HexLineSize = 0;

            int MaxRecSize = 0;

            // Chunk buffer; the MaxRecSize limit below keeps each chunk within its 2048 bytes.
            byte[] Record = new byte[2048];

            // Data bytes of the current hex record.
            byte[] data = new byte[32];

            byte[] HexLine = new byte[100];

            // Chunk size comes from the hidden MaxRecSize box; a value that won't parse or lies
            // outside 32 to 2048 becomes 2048.
            try
            {
                MaxRecSize = Convert.ToInt32(this.MaxRecSize.Text);
            }
            catch
            {
                MaxRecSize = 2048;
            }

            if ((MaxRecSize < 32) || (MaxRecSize > 2048))
            {
                MaxRecSize = 2048;
            }

            try
            {
                Port.Open();
            }
            catch
            {
                MessageBox.Show("USB Port Open Error");
                return;
            }

            if (!(Port.IsOpen))
            {
                return;
            }
            try
            {
                HF = File.Open(FirmwareFileName, FileMode.Open, FileAccess.Read);
            }
            catch
            {
                MessageBox.Show("Cannot Open " + FirmwareFileName);
                Port.Close();
                return;
            }
            PBar.Visible = true;
            PBar.Value = 0;
            while (CompileString(HF,ref HexLine,ref HexLineSize))
            {
                // A record needs ':' plus count, address, type and checksum, which is 1 + 2 + 4 +
                // 2 + 2 = 11 characters. Shorter lines, and lines not starting with ':', are
                // ignored.
                if ((HexLineSize >= 11) && (HexLine[0] == ':'))
                {
                    byte_count = HexFileValue(HexLine, 1, 2);
                    Address = (uint)HexFileValue(HexLine, 3, 4);
                    RecType = (uint)HexFileValue(HexLine, 7, 2);
                    CheckSum = 0;
                    // Sums every byte from the count through the last data byte and copies the
                    // data bytes (character 9 onward) into data; afterwards i points at the
                    // checksum field. For ":0300300002337A1E" the sum is 03+00+30+00+02+33+7A =
                    // 0xE2, and its two's complement below, 0x1E, matches the final field.
                    for (i = 1; i < ((byte_count * 2) + 9); i += 2)
                    {
                        int value;

                        value = HexFileValue(HexLine, i, 2);
                        CheckSum = CheckSum + value;

                        if (i >= 9)
                        {
                            data[(i - 9) / 2] = (byte)value;
                        }
                    }

                    // Any mismatch cancels the whole transfer, including chunks that have already
                    // been sent.
                    CheckSum = (-CheckSum) & 0xFF;
                    if (CheckSum != HexFileValue(HexLine, i, 2))
                    {
                        MessageBox.Show("Hex File Check Sum Error, Download Cancelled");
                        HF.Close();
                        Port.Close();
                        PBar.Visible = false;
                        return;
                    }

                    switch (RecType)
                    {
                        case 4:         // Extended Linear Address record
                            // Upper 16 bits for the data records that follow: 0x0001 gives a base
                            // of 0x10000.
                            ExtLinearAddr = (uint)HexFileValue(HexLine, 9, 4) << 16;
                            break;

                        case 2:         // Extended Segment Address
                            // Segment value times 16: 0x1000 gives 0x10000. Both bases are added
                            // to every data address.
                            ExtSegmentAddr = (uint)HexFileValue(HexLine, 9, 4) << 4;
                            break;

                        case 1:         // end of file/last record
                            // Sends whatever is pending as the final chunk; Download closes Port
                            // and reports the device status.
                            Download(Port, Record, BytesCompiled, DownloadType.Last);
                            HF.Close();
                            PBar.Visible = false;
                            return;
                             
                        case 0:         // Hex data record
                            if (byte_count != 0)
                            {
                                // Absolute address: the record offset plus both base addresses.
                                Address = Address + ExtSegmentAddr + ExtLinearAddr;

                                // A gap, or a forced break, flushes the pending chunk and starts a
                                // new one with the next sequence number and this address. The
                                // first chunk flushed goes out as First, and later ones as Middle.
                                if (Address != LinearAddress)
                                {
                                    if (BytesCompiled > 0)
                                    {
                                        Download(Port, Record, BytesCompiled, (SeqNo == 1) ? DownloadType.First : DownloadType.Middle);
                                        SeqNo++;
                                        BytesCompiled = 0;
                                    }

                                    LinearAddress = Address;
                                    EncodeDword(Record, SeqNo, 0);
                                    EncodeDword(Record, Address, 4);
                                    BytesCompiled = 8;
                                }
                                for (i = 0; i < byte_count; i++)
                                {
                                    Record[BytesCompiled++] = data[i];
                                }
                                LinearAddress = LinearAddress + (uint)byte_count;
                                // Past MaxRecSize - 32 bytes, the marker makes the next record
                                // start a new chunk; because a record adds at most the 32 bytes
                                // data holds, a chunk never exceeds MaxRecSize. With 2048 and
                                // 32-byte records, 8 + 62 × 32 = 1992 stays under 2016, and the
                                // next record's 2024 triggers the break.
                                if (BytesCompiled > (MaxRecSize - 32))
                                {
                                    LinearAddress = 0xFFFFFFFF;
                                }
                            }
                            break;
                    }        
                }
            }
            // Reached when the file ends without an end-of-file record; the pending chunk is not
            // sent.
            Port.Close();
            HF.Close();
            PBar.Visible = false;
        }

        private void DetectDevice_Click(object sender, EventArgs e)
        {
            LookForAnyDevice(true);
        }

        /// <summary>
        /// Replaces the serial device's license with a file the user chooses. The file's bytes are
        /// placed after the four serial-number bytes of the block read last; the result becomes
        /// EncryptedLicenseData, is written to the device, and the device's completion status is
        /// shown. The default file name contains the serial number, with a fallback when no block
        /// has been read.
        /// </summary>
        private void NewBcomLicense()
        {
            int len;
            if ((Port == null))
            {
                MessageBox.Show("No USB Device connected");
                return;
            }
            try
            {
                OpenHexFile.FileName = "BCOMUSB-" + SerialNumberFromUSB() + ".dat";
            }
            catch
            {
                OpenHexFile.FileName = "BCOMUSB-.dat";
            }

            OpenHexFile.InitialDirectory = @"C:\";
            if (OpenHexFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Port.Open();
                }
                catch
                {
                    MessageBox.Show("USB Port Open Error");
                    return;
                }

                if (!(Port.IsOpen))
                {
                    return;
                }

                FileStream HF;
                byte[] data;
                try
                {
                    HF = File.Open(OpenHexFile.FileName, FileMode.Open, FileAccess.Read);
                }
                catch
                {
                    MessageBox.Show("Cannot Open " + OpenHexFile.FileName);
                    Port.Close();
                    return;
                }
                // Room for the 4-byte serial prefix ahead of the file contents.
                data = new byte[HF.Length + 4];
                len = (int)HF.Length;
                HF.Read(data, 4, len);
                HF.Close();
                // Copies in the current device serial number; the status codes below include wrong
                // and mismatched serial numbers.
                for (len = 0; len < 4; len++)
                {
                    data[len] = EncryptedLicenseData[len];
                }

                EncryptedLicenseData = data;
                Port.UsbWriteLicenseData(EncryptedLicenseData);
                uint status;
                status = Port.UsbWriteLicenseDataStatus();
                switch (status)
                {
                    case 0:
                        MessageBox.Show("Success", "USB Device updated");
                        break;

                    case IO_STS_WRONG_SERIAL_NUMBER:
                        MessageBox.Show("Attempt to change BCOMUSB device serial number", "Cannot Update USB Device License Information");
                        break;

                    case IO_STS_MISMATCHED_SERIAL_NUMBER:
                        MessageBox.Show("Serial number entered does not match number in license file", "Cannot Update USB Device License Information");
                        break;

                    case IO_STS_INVALID_LICENSE_FILE:
                        MessageBox.Show("Bad license file (fails decryption)", "Cannot Update USB Device License Information");
                        break;

                    case IO_STS_SECURITY_VIOLATION:
                        MessageBox.Show("Attempt to reset execution counters", "Cannot Update USB Device License Information");
                        break;

                    case IO_STS_NO_CHANGE:
                        MessageBox.Show("License file downloaded was the same as the one already installed on the BCOM-USB device", "USB Device OK");
                        break;

                    default:
                        MessageBox.Show("Unknown completion status code " + status, "Cannot Update USB Device License Information");
                        break;
                }
                Port.Close();
            }
        }

        /// <summary>
        /// Installs a license file on the Sentinel key. The file is prefixed with
        /// SentinelSerialNumber, least significant byte first, and is checked by running USBInfo in
        /// the 2-byte-group format, where that serial keys the decryption. If the check passes, the
        /// block is written with second argument 0, then four zero bytes with argument 4. Any text
        /// after an ASCII "61850" marker is then written, again with the serial prefix, with
        /// argument 4.
        /// </summary>
        private void NewSentinelLicense()
        {
            bool status;
            int i, j;
            Sentinel Sent = new Sentinel(Verbose.Checked);
            byte[] data1;
            byte[] data2;
            byte[] data3;
            byte[] perdata = new byte[4];

            DateTime xEdate;
            DateTime xVDate;

            xEdate = new DateTime(2000, 1, 1);
            xVDate = new DateTime(2000, 1, 1);

            if (!Sent.Opened)
            {
                MessageBox.Show("No Sentinel Key Located");
                return;
            }
            // Default file name taken from the serial number shown on the form.
            OpenHexFile.FileName = "SENT" + USBSerial.Text;
            OpenHexFile.InitialDirectory = @"C:\";
            if (OpenHexFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                data1 = File.ReadAllBytes(OpenHexFile.FileName);
            }
            catch
            {
                MessageBox.Show("Error reading " + OpenHexFile.FileName);
                return;
            }

            // Serial prefix, least significant byte first, followed by the file bytes.
            data2 = new byte[data1.Length + 4];
            for (i = 0; i < 4; i++)
            {
                data2[i] = (byte)((SentinelSerialNumber >> (i * 8)) & 0xFF);
            }

            while (i < data2.Length)
            {
                data2[i] = data1[i - 4];
                i++;
            }

            if (USBInfo(data2, false, false, ref xVDate, ref xEdate, ref PCode, ref TimesRun, ref Flags))
            {
                status = Sent.WriteLicense(ref data2, 0);

                if (status)
                {
                    perdata[0] = perdata[1] = perdata[2] = perdata[3] = (byte)0;
                    status = Sent.WriteLicense(ref perdata, 4);
                }

                i = 4;
                // Scans the raw file for the ASCII bytes "61850", with i ending just past the
                // marker. The rest of the file, with the serial prefix, is written separately.
                // Copying that remainder leaves i at the file length, so only the first marker is
                // handled.
                while (i++ < data1.Length)
                {
                    if ((data1[i - 5] == '6') && (data1[i - 4] == '1') && (data1[i - 3] == '8') && (data1[i - 2] == '5') && (data1[i - 1] == '0'))
                    {
                        data3 = new byte[data1.Length - i + 4];
                        j = 0;
                        while (j < 4)
                        {
                            data3[j] = data2[j];
                            j++;
                        }
                        while (i < data1.Length)
                        {
                            data3[j++] = data1[i++];
                        }
                        status = Sent.WriteLicense(ref data3, 4);
                        if (!status)
                        {
                            MessageBox.Show("Sentinel-61850 Write Error");
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Bad license file - may not be for correct serial number");
                status = false;
            }

            // Reports the status of the last write attempted.
            if (status)
            {
                MessageBox.Show("Sentinel license Updated OK");
            }
            else
            {
                MessageBox.Show("Sentinel Update Error");
            }
        }

        /// <summary>
        /// Goes to the serial device path when that device is connected, otherwise to the key path;
        /// with neither connected, nothing happens.
        /// </summary>
        private void NewLicense_Click(object sender, EventArgs e)
        {
            if (BCOMUSB_Connected)
            {
                NewBcomLicense();
            }
            else
            {
                if (Sentinel_Connected)
                {
                    NewSentinelLicense();
                }
            }
        }

        /// <summary>
        /// Opens the Sentinel key and reads its license into a 2048-byte buffer. When the serial
        /// number in the first four bytes is nonzero, the form is filled from both license
        /// sections: the main one through the ref outputs and the 61850 one through local copies.
        /// Only in that case is Sentinel_Connected set. With Verbose ticked, cancelling the first
        /// prompt skips the not-opened check and goes on to the read.
        /// </summary>
        private void FindSentinel(ref DateTime VDate, ref DateTime Edate, ref int PCode, ref int TimesRun, ref int Flags)
        {
            int i, xPCode, xFlags;
            bool cancel;
            byte[] license;
            DateTime xEdate;
            DateTime xVDate;

            license = new byte[2048];
            xPCode = 0;
            xFlags = 0;
            xEdate = new DateTime();
            xVDate = new DateTime();

            for (i = 0; i < 4; i++)
            {
                license[i] = (byte)0;
            }

            cancel = false;
            Sentinel sen = new Sentinel(Verbose.Checked);
            if (sen == null)
            {
                MessageBox.Show("Sentinel Driver Not Installed - Cannot Locate Sentinel");
                return;
            }
            Sentinel_Connected = false;
            
            if (Verbose.Checked && (MessageBox.Show("Sentinel License Opened " + sen.Opened, "Cancel to Ignore", MessageBoxButtons.OKCancel) != DialogResult.OK))
            {
                cancel = true;
            }

            if (!sen.Opened && !cancel)
            {
                BcomUsbPort.Text = "No BCOM-USB or Sentinel Key Located";
                return;
            }       

            if (Verbose.Checked)
            {
                MessageBox.Show("Reading Sentinel License");
            }
            
            if (!sen.ReadLicense(ref license, Verbose.Checked))
            {
                BcomUsbPort.Text = "Invalid License Data on Sentinel Key";
                return;
            }
           
            if (license == null)
            {
                MessageBox.Show("Error reading Sentinel License");
                return;
            }
            
            if (license.Length < 4)
            {
                return;
            }
            
            // Little-endian serial number; zero leaves the form untouched and Sentinel_Connected
            // false.
            SentinelSerialNumber = 0;
            for (i = 0; i < 4; i++)
            {
                SentinelSerialNumber += (license[i] << (i * 8));
            }

            if (SentinelSerialNumber != 0)
            {
                USBPort.Text = "Sentinel";
                USBSerial.Text = "U-" + Convert.ToString(SentinelSerialNumber);

                USBInfo(license, false, false, ref VDate, ref Edate, ref PCode, ref TimesRun, ref Flags);
                USBEntitlement.Text = Edate.ToLongDateString();
                USBEntitlement.Visible = true;
                if (VDate.Year < 9000)
                {
                    USBTimesRun.Text = TimesRun.ToString() + " (Limit 75)";
                }
                else
                {
                    USBTimesRun.Text = TimesRun.ToString() + " (Unlimited)";
                }
                USBValid.Text = VDate.ToLongDateString();

                switch (Flags & 6)
                {                    
                    case 2:
                        DNP3Cert.Text = "DNP3 Certification";
                        break;
                    case 4:
                        DNP3Cert.Text = "User DNP3 Scripts";
                        break;
                    case 6:
                        DNP3Cert.Text = "DNP3 Certification and User Scripts";
                        break;
                    default:
                        DNP3Cert.Text = "Disabled";
                        break;
                }
                USBTimesRun.Visible = true;
                USBValid.Visible = true;
                DNP3Cert.Visible = true;
                DNP3CertLabel.Visible = true;
                WordEntitlement.Visible = true;
                WordProds.Visible = true;
                WordTimesRun.Visible = true;
                WordValid.Visible = true;
                USBProducts.Visible = true;
                Products61850.Visible = true;
                Products61850.Text = "None";
                Entitlement61850.Visible = false;
                Valid61850.Visible = false;
                P61850label.Visible = true;
                E61850label.Visible = false;
                V61850label.Visible = false;
                Heading61850.Visible = true;
                USBProducts.Text = ProductName(PCode);
                Sentinel_Connected = true;
                // Second pass over the same block for the 61850 section. Without the "&" marker,
                // the dates stay at their initial DateTime values and no product bits are set.
                USBInfo(license, false, true, ref xVDate, ref xEdate, ref xPCode, ref xFlags, ref xFlags);
                Products61850.Text = string.Empty;
                // Each set bit of the 61850 product mask adds one caption on its own line, so mask
                // 5 gives two lines: the bit-1 and bit-4 products.
                if ((xPCode & 1) != 0)
                {
                    Products61850.Text = Products61850.Text + "Kelvar61850";
                }

                if ((xPCode & 2) != 0)
                {
                    if (Products61850.Text != string.Empty)
                    {
                        Products61850.Text = Products61850.Text + Environment.NewLine;
                    }
                    Products61850.Text = Products61850.Text + "SCL Manager";
                }
                if ((xPCode & 4) != 0)
                {
                    if (Products61850.Text != string.Empty)
                    {
                        Products61850.Text = Products61850.Text + Environment.NewLine;
                    }
                    Products61850.Text = Products61850.Text + "IED Smart";
                }
                if ((xPCode & 8) != 0)
                {
                    if (Products61850.Text != string.Empty)
                    {
                        Products61850.Text = Products61850.Text + Environment.NewLine;
                    }
                    Products61850.Text = Products61850.Text + "IED Smart Lite ";
                }
                Entitlement61850.Visible = true;
                Valid61850.Visible = true;
                E61850label.Visible = true;
                V61850label.Visible = true;
                Entitlement61850.Text = xEdate.ToLongDateString();
                Valid61850.Text = xVDate.ToLongDateString();
            }
        }
        
        /// <summary>
        /// Reads up to 2048 bytes of a trial license file and shifts them four places right. Code
        /// is stored in the freed bytes as the serial number, least significant byte first, so
        /// USBInfo decrypts the file with that code; 0x01020304 becomes 04 03 02 01. The parsed
        /// validity date is shown in a message box, and the shift drops the buffer's last four
        /// bytes.
        /// </summary>
        private void ReadTrialData(string TrialFileName,int Code)
        {
            System.IO.FileStream FS;
            int i;
            DateTime Edate, Vdate;
            int PCode;
            int TimesRun;
            int Flags;
            byte[] license;

            Edate = new DateTime(2000, 1, 1);
            Vdate = new DateTime(2000, 1, 1);
            PCode = 0;
            TimesRun = 0;
            Flags = 0;
            license = new byte[2048];
            FS = System.IO.File.Open(TrialFileName, FileMode.Open, FileAccess.Read);
            FS.Read(license, 0, license.Length);
            FS.Close();
            // Shifts from the top down so that no byte is overwritten before it has been moved.
            for (i = license.Length - 1; i >= 4; i--)
            {
                license[i] = license[i - 4];
            }

            for (i = 0; i < 4; i++)
            {
                license[i] = (byte)(Code & 0xFF);
                Code = Code / 0x100;
            }

            USBInfo(license, false, false, ref Vdate, ref Edate, ref PCode, ref TimesRun, ref Flags);

            MessageBox.Show(Vdate.ToString());
        }

        /// <summary>
        /// Runs on every DeviceChanged event from deviceChange and rescans only the serial device;
        /// a false result exits.
        /// </summary>
        private void deviceChange_DeviceChanged(object sender, DeviceChangeEventArgs e)
        {
            if (UpdateUSBPort(true) == false)
            {
                Application.Exit();
            }                      
        }

        /// <summary>
        /// Puts the transfer settings into text boxes that are then hidden and disabled: three
        /// delays in ms and the chunk size. Download and installNewFirmware read these fixed
        /// values. Also titles the window with the product version, subscribes to device changes
        /// and hides the Verbose box, which stays unchecked.
        /// </summary>
        private void WordProducts_Load(object sender, EventArgs e)
        {
            Msec.Text = "2500";
            Msec2.Text = "1000";
            Msec3.Text = "1000";
            MaxRecSize.Text = "2048";
            Msec.Hide();
            Msec.Enabled = false;
            Msec2.Hide();
            Msec2.Enabled = false;
            Msec3.Hide();
            Msec3.Enabled = false;
            MaxRecSize.Hide();
            MaxRecSize.Enabled = false;
            this.Text = "Kelvar License Management Update Tool, Build " + Application.ProductVersion;
            deviceChange = new DeviceChange();
            deviceChange.DeviceChanged += new EventHandler<DeviceChangeEventArgs>(deviceChange_DeviceChanged);
            PBar.Visible = false;
            Verbose.Visible = false;
        }

        /// <summary>
        /// First scan, with the firmware offer allowed, once the form is on screen.
        /// </summary>
        private void WordProducts_Shown(object sender, EventArgs e)
        {
             LookForAnyDevice(true);
        }
    }
}
