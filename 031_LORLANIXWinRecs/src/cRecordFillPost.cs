/*
 * Runs the checks that follow a record fill by reading the flags returned by module.PostFill() and
 * reacting to each set flag in a fixed order. It returns false when the module is null or when the
 * Close, InvalidRecordBatch, RecordFillEMDSLevel0 or FileCreateLevel0 flag stops the load.
 * Otherwise it shows any warnings, may update the module's verify state and fiscal year, runs the
 * auto-launch report check and returns true. cRecordLoad treats a false result as a failed load
 * and aborts the record.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cRecordFillPost
    {
        public static Boolean Execute(IModule module)
        {
            if (module == null)
            {
                return false;
            }

            IOperationElement operationElement = module.PostFill();

            // When the close flag is set and the pending-chart check returns true, the record is
            // marked pending update, edited without a message and saved before the module closes;
            // the close happens either way.
            if (operationElement[eOperationElement.Close]) { if (cCheckPendingChartUp.Execute(module)) { module.SetPendingUpdate(); cRecordEdit.Execute(module, eShowMessageStatus.Skip); cRecordSave.Execute(module); } module.Close(); return false; }
            if (operationElement[eOperationElement.InvalidRecordBatch]) { cInvalidRecordBatch.Execute(module); return false; }
            // These three branches only show their message and fall through, so later flags are
            // still checked.
            if (operationElement[eOperationElement.InvalidHospitalLink]) { cInvalidHospitalLink.Execute(); }
            if (operationElement[eOperationElement.NACRSLevelNotMatch]) { cNACRSLevelNotMatch.Execute(); }
            if (operationElement[eOperationElement.IsFileCreateLevel3]) { cFileCreateLevel3.Execute(); }
            if (operationElement[eOperationElement.RecordFillEMDSLevel0]) { cFlagLevel0.Execute(module); return false; }
            if (operationElement[eOperationElement.FileCreateLevel0]) { cFileCreateLevel0.Execute(); return false; }
            // The lock-down date and edit-submit flags exclude each other and everything in the
            // final else block, so the correction, submit and historical checks run only when
            // neither is set.
            if (operationElement[eOperationElement.InvalidLockDownDate]) { cInvalidLockDownDate.Execute(); }
            else if (operationElement[eOperationElement.InvalidEditSubmit]) { cInvalidEditSubmit.Execute(); }
            else { if (operationElement[eOperationElement.FileCreateCorrection]) { cFileCreateCorrection.Execute(); }
                   if (operationElement[eOperationElement.IsRecordSubmit]) { cRecordSubmitCorrection.Execute(); }
                   if (operationElement[eOperationElement.InvalidHistoricalVerify]) { cInvalidHistoricalVerify.Execute(); }
                   if (operationElement[eOperationElement.ValidHistoricalVerify])
                   {
                       // If the historical clinic fill check returns false, IsNoVerify is set to
                       // true; otherwise it is cleared and the clinic search date is set before
                       // SearchDate is read, so FiscalYear is derived from the date after that
                       // call, formatted as yyyy/MM/dd.
                       if (!cCheckHistoricalClinicFill.Execute(module)) { module.IsNoVerify = true; }
                       else { module.IsNoVerify = false; Common.cCommonMethods.SetClinicSearchDate(module); module.ModuleElement.RecordElement.FiscalYear = Common.cCommonMethods.GetFiscalYear(module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd")); }
                   }
            }

            // The true argument marks this call as the fill path; cRecordSavePost makes the same
            // call with false.
            cCheckAutoLaunchReport.Execute(module, true);
            return true;
        }
    }
}
