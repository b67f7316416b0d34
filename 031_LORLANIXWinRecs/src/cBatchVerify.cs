/*
 * Re-verifies one batch record when its stored status calls for it and returns the resulting
 * status. A null module yields SuccessSave for both parts, and a system status of Pass returns the
 * input unchanged. Otherwise the record is filled and verified into a new message set that is
 * merged into the batch messages. It is edited and saved if values changed or messages appeared,
 * then closed.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs;
internal static class cBatchVerify
{
    public static IVerifyType Execute(Guid batchKey, IVerifyType recordVerifyType, cBatchFileSettings batchFileSettings, cBatchFileMessages batchFileMessages, IModule module, long recordID) {
        if (module == null) {
            return new cVerifyType(eVerifyType.SuccessSave, eVerifyType.SuccessSave);
        }

        var verifyType = recordVerifyType;
        if (recordVerifyType.VerifyTypeSystem != eVerifyType.Pass) {
            // Re-verify when CompleteReVerify is on, or when the chosen library covers a part
            // whose status is not Idle: system edits for any library except Custom, EMT edits for
            // any library except System.
            if ((batchFileSettings.CompleteReVerify) ||
                (batchFileSettings.EditLibrary != eEditLibrary.Custom && !batchFileSettings.CompleteReVerify && recordVerifyType.VerifyTypeSystem != eVerifyType.Idle) ||
                (batchFileSettings.EditLibrary != eEditLibrary.System && !batchFileSettings.CompleteReVerify && recordVerifyType.VerifyTypeEMT != eVerifyType.Idle)) {
                if (!cRecordFillSystem.Execute(module, recordID)) {
                    throw new WinRecsException(eWinRecsExceptionType.NO_RECORD, "Could not find record from batch list: " + recordID);
                }

                IMessages messages = new cMessages(batchKey, module.ModuleElement.ModuleID, module.ModuleDataAccess.RecordKey, module.ModuleElement.RecordElement.RecordDescription);
                verifyType = cRecordVerifySystem.Execute(module, messages, batchFileSettings.EditLibrary, !batchFileSettings.KeepDisabledValue);
                batchFileMessages.Include(messages);
                if (module.IsUpdateValue || (messages.Count > 0)) {
                    cRecordEditSystem.Execute(module);
                    if (!cRecordSaveSystem.Execute(module, messages)) {
                        throw new WinRecsException(eWinRecsExceptionType.FAIL_ACTION, "Could not save record from batch list: " + recordID);
                    }
                }

                module.Close();
            }
        }

        return verifyType;
    }
}
