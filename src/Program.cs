using System;
using System.Windows.Forms;

namespace _12WattController_NET
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Blocks on the message loop until Form1 closes, then the process exits.
            Application.Run(new Form1());
        }
    }
}
