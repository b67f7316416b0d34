/*
 * Checks the module's pre-edit flags, shows a message for each problem found and returns whether
 * edit mode may start. The historical argument also governs the NACRS level and historical clinic
 * checks.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cRecordEditPre
    {
        public static bool Execute(IModule module, eShowMessageStatus historical)
        {
            if(null == module)
            {
                return false;
            }
            // Every check up to InvalidRecordHold runs and only clears returnValue. The historical
            // and NACRS checks below return false at once and skip the later checks.
            bool returnValue = true;
            IOperationElement operationElement = module.PreEdit();

            if(operationElement[eOperationElement.InvalidModuleUpdate])
            {
                cInvalidOperationAccess.Execute();
                returnValue = false;
            }
            if(operationElement[eOperationElement.UpdateVerified])
            {
                cInvalidEditSubmit.Execute();
                returnValue = false;
            }
            if(operationElement[eOperationElement.NotDetailModuleUpdate])
            {
                cInvalidModuleUpdate.Execute();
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
            if(operationElement[eOperationElement.InvalidRecordHold])
            {
                // A hold only warns and does not block.
                cInvalidRecordHold.Execute(module);
            }
            // Skip skips the historical check; No blocks without a message and Yes blocks
            // with one.
            if(eShowMessageStatus.Skip != historical && operationElement[eOperationElement.NoEditHistorical])
            {
                if(historical == eShowMessageStatus.Yes)
                {
                    cInvalidHistoricalEditSave.Execute();
                }
                return false;
            }
            // With Yes, a level mismatch is allowed only if cCheckHistoricalClinicEdit passes,
            // which also clears IsNoVerify. With No it blocks silently. With Skip it passes
            // through.
            if(operationElement[eOperationElement.NACRSLevelNotMatch])
            {
                if(historical == eShowMessageStatus.Yes)
                {
                    if(cCheckHistoricalClinicEdit.Execute(module))
                    {
                        module.IsNoVerify = false;
                    }
                    else
                    {
                        cInvalidHistoricalClinicEditSave.Execute();
                        return false;
                    }
                }
                else if(historical == eShowMessageStatus.No)
                {
                    return false;
                }
            }
            // For a historical clinic record that passes the clinic check, verification is turned
            // back on and the search date is reset. The fiscal year is then taken from that date,
            // formatted as yyyy/MM/dd.
            if(historical == eShowMessageStatus.Yes && operationElement[eOperationElement.HistoricalClinic] && cCheckHistoricalClinicEdit.Execute(module))
            {
                module.IsNoVerify = false;
                cCommonMethods.SetClinicSearchDate(module);
                module.ModuleElement.RecordElement.FiscalYear = cCommonMethods.GetFiscalYear(module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
            }
            // A false set by an earlier flag still blocks here, even if the later checks passed.
            return returnValue;
        }
    }
}
