/*
 * Gets the module's pre-delete flags and shows a message for each flag that is set. Every flag is
 * checked, so one call can show several messages. Returns whether the delete may go ahead.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cRecordDeletePre
    {
        public static bool Execute(IModule module)
        {
            return ExecuteOperation(module);
        }

        private static bool ExecuteOperation(IModule module)
        {
            if(null == module) return false;

            bool returnValue = true;
            // returnValue starts true and is only ever set to false, so any blocking flag makes
            // the result false whatever the other flags are.
            IOperationElement operationElement = module.PreDelete();

            // InvalidModuleUpdate is reported with the operation access message.
            if(operationElement[eOperationElement.InvalidModuleUpdate])
            {
                cInvalidOperationAccess.Execute();
                returnValue = false;
            }
            if(operationElement[eOperationElement.InvalidChildRecord])
            {
                cInvalidChildRecord.Execute(module.CoreController.CoreControlDetail);
                returnValue = false;
            }
            if(operationElement[eOperationElement.InvalidHospitalLink])
            {
                cInvalidHospitalLink.Execute();
                returnValue = false;
            }
            if(operationElement[eOperationElement.InvalidLockDownDate])
            {
                cInvalidLockDownDate.Execute();
                returnValue = false;
            }
            if(operationElement[eOperationElement.InvalidRecordLock])
            {
                cInvalidRecordLock.Execute(module);
                returnValue = false;
            }
            // A hold only informs the user and, unlike a lock, does not block.
            if(operationElement[eOperationElement.InvalidRecordHold])
            {
                cInvalidRecordHold.Execute(module);
            }
            // A submitted NACRS record of NACRS type goes to cDeleteRecordFileNACRS, and other
            // types get an information note; neither case blocks.
            if(operationElement[eOperationElement.SubmittedNACRS])
            {
                if(eModuleType.NACRS == module.ModuleElement.ModuleType)
                {
                    cDeleteRecordFileNACRS.Execute(module);
                }
                else
                {
                    cShowMessageWindow.Execute(eMessageType.Information, "This record has been submitted to CIHI. It will be flagged as deleted, but should be sent to CIHI in a deletion file before the final purge");
                }
            }
            // This is information only; the delete still goes ahead.
            if(operationElement[eOperationElement.SubmittedDAD])
            {
                cShowMessageWindow.Execute(eMessageType.Information, "This record has been submitted to CIHI. It will be flagged as deleted and set to pending to be sent to CIHI as a deletion");
            }
            // Newer assessments linked to this one block the delete.
            if(operationElement[eOperationElement.NotCurrentAssessmentForm])
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "There are more recent assessments linked to this assessment. You will need to delete these other assessments before you can delete this record");
                returnValue = false;
            }
            return returnValue;
        }
    }
}
