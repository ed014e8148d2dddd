using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Reaches the designer's private controls and pumps the message loop.</summary>
    static class Forms
    {
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static).GetValue(owner);
        }

        public static Control Control(Form form, string name)
        {
            return Field<Control>(form, name);
        }

        /// <summary>Pumps messages until done() holds or the seconds run out; returns done().</summary>
        public static bool PumpUntil(Func<bool> done, double seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }
    }
}
