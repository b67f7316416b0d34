/*
 * Asks whether to save a module that has unsaved changes; on Yes it verifies the record, puts it
 * into edit mode and saves it. Returns false only when verification finds a system or EMT error. A
 * null module, no changes, a No answer or a failed edit all return true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cPromptSaveRecordChanges
    {
        public static bool Execute(IModule module)
        {
            if(null != module && module.IsUpdateValue)
            {
                if(eMessageResponse.Yes == cDockWindowManager.GetInstance().ShowSaveMessageWindow(module))
                {
                    IVerifyType verifyType = cRecordVerify.Execute(module, eVerifyLevel.Save, eShowMessageStatus.Yes);

                    if(eVerifyType.Error == verifyType.VerifyTypeSystem || eVerifyType.Error == verifyType.VerifyTypeEMT)
                    {
                        cInvalidRequiredFields.Execute();
                        return false;
                    }
                    else
                    {
                        // Edit is called with No, so a historical record stops the save without a
                        // message.
                        if(cRecordEdit.Execute(module, eShowMessageStatus.No))
                        {
                            cRecordSave.Execute(module);
                        }
                    }
                }
            }
            return true;
        }
    }
}
