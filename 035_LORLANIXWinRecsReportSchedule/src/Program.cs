/*
 * Starts the application: enables visual styles, parses the process command line into
 * cCommandLineParserRS, then runs the report schedule form, whose constructor reads those parsed
 * parameters.
 */
using System;
using System.Windows.Forms;

namespace LORLANIX.WinRecs.ReportSchedule
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            cCommandLineParserRS.Parse(Environment.CommandLine);

			Application.Run(new ReportSchedule.fReportSchedule());
                
        }
    }
}
