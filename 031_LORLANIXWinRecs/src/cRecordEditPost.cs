/*
 * Runs the module's post-edit step after cRecordEdit has called Edit; a null module is ignored.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cRecordEditPost
    {
        public static void Execute(IModule module)
        {
            if(null == module)
            {
                return;
            }

            module.PostEdit();
        }
    }
}
