/*
 * Decides whether one record of a batch must be verified again and, if so, verifies it and returns
 * the new result. When the record runs, it is loaded into the module and checked. Its messages are
 * added to the batch collection, and the record is edited and saved if the module reports changed
 * values. When no run is needed, the verify type passed in is returned unchanged.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using System;

namespace LORLANIX.FileCreate
{
    internal static class cBatchVerify
    {
        /// <summary>
        /// The module must be able to load recordID; it is left closed after a run that finishes
        /// without throwing.
        /// </summary>
        public static IVerifyType Execute(Guid batchKey, IModule module, IFileSettings fileSettings,
                IMessagesBatch messagesBatch, long recordID, IVerifyType recordVerifyType)
        {
            IVerifyType verifyType = recordVerifyType;

            // An EditLibrary setting that is missing or unparsable falls back to System.
            eEditLibrary editLibrary = cCommonMethods.ParseEnum<eEditLibrary>(
                    fileSettings[eFileSetting.EditLibrary], eEditLibrary.System);

            // A record whose system result is already Pass is never loaded again, whatever
            // CompleteReVerify says.
            if (recordVerifyType.VerifyTypeSystem != eVerifyType.Pass) //no need to run edits if already passed.
            {
                // Runs when CompleteReVerify is "1", when the library is not Custom and the system
                // result is not Idle, or when the library is not System and the EMT result is not
                // Idle. Example: library System, CompleteReVerify "0" and system result Idle makes
                // all three clauses false, so nothing runs.
                if (fileSettings[eFileSetting.CompleteReVerify] == "1" ||
                    (editLibrary != eEditLibrary.Custom && fileSettings[eFileSetting.CompleteReVerify] != "1" && recordVerifyType.VerifyTypeSystem != eVerifyType.Idle) ||
                    (editLibrary != eEditLibrary.System && fileSettings[eFileSetting.CompleteReVerify] != "1" && recordVerifyType.VerifyTypeEMT != eVerifyType.Idle))
                {
                    // Loading the record must come before building cMessages, which reads the
                    // record key and description from the module.
                    if (!cRecordFill.Execute(module, recordID))
                        throw new WinRecsException(eWinRecsExceptionType.NO_RECORD, "Could not find record from batch list: " + recordID.ToString());

                    IMessages messages = new cMessages(
                            batchKey,
                            module.ModuleElement.ModuleID,
                            module.ModuleDataAccess.RecordKey,
                            module.ModuleElement.RecordElement.RecordDescription
                        );

                    verifyType = cRecordVerify.Execute(
                            module,
                            messages,
                            cCommonMethods.ParseEnum<eEditLibrary>(
                                    fileSettings[eFileSetting.EditLibrary],
                                    eEditLibrary.System
                                )
                        );
                    messagesBatch.Include(messages);

                    // Edits and saves happen only when verification changed values; a failed save
                    // aborts the batch with FAIL_ACTION.
                    if (module.IsUpdateValue)
                    {
                        cRecordEdit.Execute(module);
                        if (!cRecordSave.Execute(module))
                            throw new WinRecsException(eWinRecsExceptionType.FAIL_ACTION,
                                "Could not save record from batch list: " + recordID.ToString());
                    }

                    module.Close();
                }
            }

            // Holds either the input value or the cRecordVerify result.
            return verifyType;
        }
    }
}
