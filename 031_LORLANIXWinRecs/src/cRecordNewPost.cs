/*
 * Passes the parent, link and enctr ids to module.PostNew, and does nothing for a null module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

internal static class cRecordNewPost
{
    public static void Execute(IModule module, long parentID, long linkID, long enctrID)
    {
        if (module == null)
        {
            return;
        }

        module.PostNew(parentID, linkID, enctrID);
    }
}
