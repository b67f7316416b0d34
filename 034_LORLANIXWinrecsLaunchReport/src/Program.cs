using System;
using System.Windows.Forms;

namespace LORLANIX.Winrecs.LaunchReport
{
    internal static class Program
    {
        /// <summary>
        /// Started as "LORLANIX.Winrecs.LaunchReport.exe /F S|P|E ...". The form's constructor reads the
        /// switches, so they are parsed first; the print and mail actions close the form inside its constructor.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            cCommandLineParserRS.Parse(Environment.CommandLine);
            fReport form = new fReport();
            if (!form.IsDisposed) Application.Run(form);
        }
    }
}
