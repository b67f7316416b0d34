/*
 * Ensures a folder exists, creating it when it is missing; it returns true if the folder is there
 * or was made, and false on any exception.
 */
using System.IO;

namespace LORLANIX.FileCreate;

internal static class cCreateFolder
{
    public static bool Execute(string folder)
    {
        try
        {
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
        }
        catch
        {
            return false;
        }

        return true;
    }
}
