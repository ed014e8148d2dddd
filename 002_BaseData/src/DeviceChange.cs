using System;
using System.Windows.Forms;

namespace BaseData
{
    /// <summary>
    /// Raises DeviceChanged, on the thread that created it, whenever a serial device is plugged in
    /// or removed, that is, whenever the set of serial port names changes.
    /// </summary>
    public class DeviceChange
    {
        private Timer timer = new Timer();
        private string portNames;

        public event EventHandler<DeviceChangeEventArgs> DeviceChanged;

        public DeviceChange()
        {
            portNames = PortNames();
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        private static string PortNames()
        {
            string[] names = System.IO.Ports.SerialPort.GetPortNames();
            Array.Sort(names);
            return string.Join("\n", names);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            string names = PortNames();
            if (names != portNames)
            {
                portNames = names;
                if (DeviceChanged != null)
                {
                    DeviceChanged(this, new DeviceChangeEventArgs());
                }
            }
        }
    }

    public class DeviceChangeEventArgs : EventArgs
    {
    }
}
