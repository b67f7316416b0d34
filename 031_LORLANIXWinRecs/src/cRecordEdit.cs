/*
 * Puts a record into edit mode. It needs a login, a module and a record in Read state, and then
 * runs cRecordEditPre, module.Edit and cRecordEditPost in order. The historical argument is passed
 * to the pre-check, which decides whether a historical record is blocked and whether a message is
 * shown.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cRecordEdit
    {
        public static bool Execute(IModule module, eShowMessageStatus historical)
        {
            if(!cCheckLogInStatus.GetInstance().Execute()) return false;

            if(null == module)
            {
                return false;
            }
            if(module.ModuleElement.RecordElement.RecordState != eRecordState.Read)
            {
                return false;
            }
            if(!cRecordEditPre.Execute(module, historical))
            {
                return false;
            }

            module.Edit();

            cRecordEditPost.Execute(module);

            return true;
        }
    }
}
