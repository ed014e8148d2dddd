using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObraVel;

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

    /// <summary>
    /// WordProducts as Program creates it, shown, with the transfer delays zeroed; disposing it
    /// also stops the DeviceChange timer that WordProducts_Load starts.
    /// </summary>
    sealed class Window : IDisposable
    {
        public readonly WordProducts Form = new WordProducts();

        public Window()
        {
            Form.Load += delegate
            {
                foreach (string box in new[] { "Msec", "Msec2", "Msec3" })
                {
                    Forms.Control(Form, box).Text = "0";
                }
            };
            Form.Show();
        }

        public string this[string control]
        {
            get { return Forms.Control(Form, control).Text; }
        }

        public void Click(string button)
        {
            ((Button)Forms.Control(Form, button)).PerformClick();
        }

        public void Dispose()
        {
            Forms.Field<Timer>(Forms.Field<object>(Form, "deviceChange"), "timer").Dispose();
            Form.Dispose();
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open while it lives: a message box with Yes, keeping its text
    /// in Messages, and a file dialog with File.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public string File;
        readonly Timer timer = new Timer { Interval = 100 };

        public Dialogs()
        {
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add(Forms.Field<string>(form, "msgbox_text"));
                        form.DialogResult = DialogResult.Yes;
                    }
                    else
                    {
                        form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = File;
                        ((Button)form.AcceptButton).PerformClick();
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
