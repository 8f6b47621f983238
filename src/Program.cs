/*
 * Starts the main form, handing it the first command-line argument, when one is given, as the
 * archive to open.
 */
using System;
using System.Windows.Forms;

namespace RarToAnyConverter
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (args.Length > 0)
                Application.Run(new frmMain(args[0]));
            else
                Application.Run(new frmMain());
        }
    }
}
