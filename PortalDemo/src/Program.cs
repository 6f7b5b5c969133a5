/*
 * Starts the tool: visual styles on, then the main window, whose closing ends the process.
 */
using System;
using System.Windows.Forms;

namespace PortalDemo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
