/*
 * Runs the module's post-cancel step after cRecordCancel has cancelled; a null module is ignored.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cRecordCancelPost
    {
        public static void Execute(IModule module)
        {
            if(null == module)
            {
                return;
            }

            module.PostCancel();
        }
    }
}
