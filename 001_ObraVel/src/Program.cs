/*
 * Runs the WordProducts form in an STA message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace ObraVel
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new WordProducts());
        }
    }
}
