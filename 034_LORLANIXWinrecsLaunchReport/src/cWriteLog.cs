/*
 * Writes a line to Reportlog.txt on the user's desktop, creating that folder if needed. With
 * append false the file is overwritten, and an empty message only creates or truncates the file;
 * errors are ignored.
 */
using System;

namespace LORLANIX.Winrecs.LaunchReport
{
    internal static class cWriteLog
    {
 
        public static void WriteLog(string message, bool append = true)
        {
            try
            {
                System.IO.StreamWriter sWriter = new System.IO.StreamWriter(System.IO.Path.Combine(
                                          Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.Create), "Reportlog.txt"), append);

                if (message.Length > 0) sWriter.WriteLine(message);

                sWriter.Close();
            }
            catch
            {
            }
        }

    }
}
