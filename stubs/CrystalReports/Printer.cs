// Stand-in (stubs/CrystalReports): the printer. A printer is a device this machine does not have: every print job the
// report engine sends is kept as a text file in the printer folder (setting WINRECS_PRINTER_FOLDER, default
// <temp>/LORLANIX/Printer), one file a job, named after the printer and the time, holding the printer, the copies and
// what was printed.
using System.IO;
using System.Text.RegularExpressions;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class Printer
    {
        internal static string Folder =>
            Environment.GetEnvironmentVariable("WINRECS_PRINTER_FOLDER") is string folder && folder.Length > 0
                ? folder
                : Path.Combine(Path.GetTempPath(), "LORLANIX", "Printer");

        /// <summary>Takes a job for the named printer (the default printer when no name is given); returns the file that keeps it.</summary>
        internal static string Print(string printerName, int copies, string text)
        {
            string name = string.IsNullOrEmpty(printerName) ? "Default printer" : printerName;
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, Regex.Replace(name, @"[^\w.-]", "_") + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fffffff") + ".txt");
            File.WriteAllText(path, "Printer: " + name + Environment.NewLine + "Copies: " + copies + Environment.NewLine + text);
            return path;
        }
    }
}
