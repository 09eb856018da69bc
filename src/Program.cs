/*
 * Starts the application: turns on visual styles, sets the text-rendering default, then runs Form1
 * as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace SiemensDiag
{
    static class Program
    {
        /// <summary>
        /// Hlavní vstupní bod aplikace.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
