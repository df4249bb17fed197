/*
 * Runs the settings window on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace RallaTix
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
