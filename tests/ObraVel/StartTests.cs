/*
 * Opens the window with no device present and checks the title, the nothing-found label and that
 * the detail labels stay hidden.
 */
using Xunit;

namespace Tests.ObraVel
{
    public class StartTests
    {
        [Fact]
        public void FirstScanWithNoDeviceAndNoKeyLocatesNothing()
        {
            using (Window window = new Window())
            {
                Assert.True(Forms.PumpUntil(() => window["BcomUsbPort"] == "No BCOM-USB or Sentinel Key Located", 5));
                Assert.StartsWith("Kelvar License Management Update Tool, Build ", window.Form.Text);
                // The second argument names the control that failed.
                foreach (string name in new[] { "USBPort", "USBSerial", "USBFirmware", "USBValid", "USBTimesRun", "DNP3Cert" })
                {
                    Assert.False(Forms.Control(window.Form, name).Visible, name);
                }
            }
        }
    }
}
