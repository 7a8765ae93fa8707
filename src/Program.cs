/*
 * Runs the Wi-Fi settings form against the printer host and port passed as the first two
 * arguments.
 */
using System;
using System.Windows.Forms;

namespace BRITETO.PrinterSetting
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new FormSetting_Mobile_Wifi(new BRITETO.Printer.PrinterPort(args[0], int.Parse(args[1]))));
        }
    }
}
