/*
 * Cancels the current record edit after checking the login state, a non-null module and a non-Idle
 * record. It then runs the pre-cancel step, the module's Cancel and the post-cancel step, in that
 * order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cRecordCancel
    {
        public static void Execute(IModule module)
        {
            if(!cCheckLogInStatus.GetInstance().Execute())
            {
                return;
            }

            if(null == module)
            {
                return;
            }
            if(eRecordState.Idle == module.ModuleElement.RecordElement.RecordState)
            {
                return;
            }
            // A false pre-check returns before Cancel, so the record is left as it was.
            if(!cRecordCancelPre.Execute(module))
            {
                return;
            }
            module.Cancel();
            cRecordCancelPost.Execute(module);
        }
    }
}
