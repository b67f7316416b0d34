/*
 * Writes an IFile's records to its full path, one record per line, and returns false after logging
 * when no writer can be opened.
 */
using System.IO;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;

namespace LORLANIX.FileCreate;

internal static class cCreateFile
{
    private static readonly ILogger log = Log.GetLogger();

    public static bool Execute(IFile file)
    {
        StreamWriter streamWriter = CreateFileStream(file);
        if (streamWriter == null)
        {
            log.Error("Failed to create file: " + file.FullPath);
            return false;
        }

        WriteFile(file, streamWriter);
        streamWriter.Flush();
        streamWriter.Close();

        return true;
    }

    private static StreamWriter CreateFileStream(IFile file)
    {
        // An empty path gives null, which Execute treats as a failure.
        if (file.FullPath.Length == 0)
        {
            return null;
        }

        StreamWriter streamWriter;
        try
        {
            // The second argument, false, overwrites any existing file, and the text is encoded
            // with code page 1252.
            streamWriter = new StreamWriter(file.FullPath, false, Encoding.GetEncoding(1252));
        }
        catch
        {
            return null;
        }

        return streamWriter;
    }

    private static void WriteFile(IFile file, StreamWriter streamWriter)
    {
        foreach (string fileRecord in file.FileRecords)
        {
            streamWriter.WriteLine(fileRecord);
        }
    }
}
