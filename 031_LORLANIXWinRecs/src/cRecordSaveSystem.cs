/*
 * Saves in three steps: the pre-save check, Save with the message collection, then the post-save
 * hook. The hook runs only when both earlier steps succeed.
 */
namespace LORLANIX.WinRecs;

using ClassInterfaces;

static internal class cRecordSaveSystem
{
    public static bool Execute(IModule module, IMessages messages)
    {
        if (!cRecordSavePreSystem.Execute(module))
        {
            return false;
        }

        if (!module.Save(messages))
        {
            return false;
        }
        cRecordSavePostSystem.Execute(module);
        return true;
    }
}
