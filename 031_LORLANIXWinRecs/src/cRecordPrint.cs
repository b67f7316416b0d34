/*
 * Entry point for printing that returns at once when the login check fails and otherwise reads the
 * current record state of a non-null module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

internal static class cRecordPrint
{
    public static void Execute(IModule module)
    {
        if (!cCheckLogInStatus.GetInstance().Execute()) { return; }
        if (module != null)
        {
            eRecordState recordState = module.ModuleElement.RecordElement.RecordState;

        }
    }

}
