using System.Windows.Forms;
using ObraVel;
using Xunit;

namespace Tests.ObraVel
{
    public class StartTests
    {
        [Fact]
        public void FirstScanWithNoDeviceAndNoKeyLocatesNothing()
        {
            using (WordProducts form = new WordProducts())
            {
                form.Show();
                Assert.True(Forms.PumpUntil(() => Forms.Control(form, "BcomUsbPort").Text == "No BCOM-USB or Sentinel Key Located", 5));
                Assert.StartsWith("Kelvar License Management Update Tool, Build ", form.Text);
                foreach (string name in new[] { "USBPort", "USBSerial", "USBFirmware", "USBValid", "USBTimesRun", "DNP3Cert" })
                {
                    Assert.False(Forms.Control(form, name).Visible, name);
                }
            }
        }
    }
}
