/*
 * Calls the module's pre-verify hook, then returns true.
 */
namespace LORLANIX.WinRecs;

using ClassInterfaces;

static internal class cRecordVerifyPreSystem
{
    public static bool Execute(IModule module)
    {
        var canVerify = true;
        module.PreVerify();

        return canVerify;
    }
}
