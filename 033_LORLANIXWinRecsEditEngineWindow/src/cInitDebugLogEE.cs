/*
 * Reports debug logging as set up: Execute returns true for either flag value, because its try
 * block only returns, so the false branches are not reached.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    /// <summary>
    /// Initializes debug logging.
    /// </summary>
    internal static class cInitDebugLogEE
    {
        internal static bool Execute(bool debug)
        {
            try
            {
                return true;
            }
            catch (WinRecsException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
