/*
 * Writes a list of lines to a file in windows-1252, replacing any existing file. It returns false
 * when no writer could be opened.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DynamicLoad;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LORLANIX.WinRecs
{
    static class cCreateBatchFileStream
    {

        public static bool Execute(string path, List<string> contents)
        {
            StreamWriter writeStream = CreateFileStream(path);
            if (writeStream == null)
            {
                return false;
            }

            WriteFile(writeStream, contents);
            writeStream.Flush();
            writeStream.Close();

            return true;
        }
        private static StreamWriter CreateFileStream(string path)
        {
            // An empty path gives no writer, so Execute returns false.
            if (path.Length == 0)
            {
                return null;
            }

            try
            {
                // Append is false, so an existing file is overwritten. Any exception while opening
                // becomes null, which Execute reports as false.
                return new StreamWriter(path, false, Encoding.GetEncoding("windows-1252"));
            }
            catch
            {
                return null;
            }
        }
        private static void WriteFile(StreamWriter streamWriter, List<string> contents)
        {
            foreach (string row in contents)
            {
                streamWriter.WriteLine(row);
            }
        }
    }
}
