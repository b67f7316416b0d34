/*
 * Deletes the current record only after it passes login, a non-null module, a non-Idle record, the
 * pre-delete checks, cCheckDeleteRecord and the delete reason prompt. Any of these returning false
 * stops before module.Delete. On success the post-delete step runs and true is returned.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cRecordDelete
    {
        public static bool Execute(IModule module)
        {
            if(!cCheckLogInStatus.GetInstance().Execute()) return false;

            if(null == module)
            {
                return false;
            }
            if(eRecordState.Idle == module.ModuleElement.RecordElement.RecordState)
            {
                return false;
            }
            if(!cRecordDeletePre.Execute(module))
            {
                return false;
            }
            if(!cCheckDeleteRecord.Execute(module))
            {
                return false;
            }
            if(!cRecordDeleteSetReason.Execute(module))
            {
                return false;
            }

            module.Delete();

            cRecordDeletePost.Execute(module);

            return true;
        }
    }
}
