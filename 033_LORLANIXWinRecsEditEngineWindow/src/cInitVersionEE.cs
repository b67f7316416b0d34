using LORLANIX.Common;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    /// <summary>
    /// Sets up the version currently used
    /// </summary>
    internal static class cInitVersionEE
    {
        internal static string Execute()
        {
            cVersion.CreateInstance();
            return "";
        }
    }
}
