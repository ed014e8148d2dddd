/*
 * Checks that DeviceChange raises DeviceChanged when a new serial-style device node appears. The
 * test links /dev/ttyUSB57 to /dev/null with ln, waits through Forms.PumpUntil for the flag, and
 * always deletes the link.
 */
using System.Diagnostics;
using System.IO;
using BaseData;
using Xunit;

namespace Tests.BaseData
{
    public class DeviceChangeTests
    {
        [Fact]
        public void RaisesDeviceChangedWhenAPortAppears()
        {
            const string port = "/dev/ttyUSB57";
            DeviceChange change = new DeviceChange();
            bool raised = false;
            change.DeviceChanged += (sender, e) => raised = true;
            try
            {
                Process.Start("ln", "-sf /dev/null " + port).WaitForExit();
                Assert.True(Forms.PumpUntil(() => raised, 5));
            }
            finally
            {
                File.Delete(port);
            }
        }
    }
}
