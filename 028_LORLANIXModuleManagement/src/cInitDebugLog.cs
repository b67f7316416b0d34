/*
 * Exposes one static method that returns true whatever flag it receives.
 */
using System.Runtime.Remoting.Messaging;

namespace LORLANIX.ModuleManagement
{
    static class cInitDebugLog
    {
        internal static bool Execute(bool debug)
        {
            return true;
        }
    }
}
