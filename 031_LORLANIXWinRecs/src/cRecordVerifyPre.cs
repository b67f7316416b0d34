/*
 * Runs the checks before verifying. Only a declined level 3 override makes it return false; the
 * historical checks run only when historical is Yes.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

internal static class cRecordVerifyPre
{
    public static Boolean Execute(IModule module, eShowMessageStatus historical)
    {
        if (module == null)
        {
            return false;
        }

        Boolean passPreCheck = true;

        IOperationElement operationElement = module.PreVerify();

        // A declined override clears passPreCheck, but the historical checks below still run.
        if (operationElement[eOperationElement.IsVerifyLevel3]) { if (!cCheckOverrideVerifyLevel3.Execute()) { passPreCheck = false; } }

        if (historical == eShowMessageStatus.Yes && operationElement[eOperationElement.InvalidHistoricalVerify]) { cInvalidHistoricalVerify.Execute(); }

        // A confirmed clinic verify clears IsNoVerify and derives the fiscal year as
        // cRecordFillPost does; a declined one leaves IsNoVerify unchanged.
        if (historical == eShowMessageStatus.Yes && operationElement[eOperationElement.IsNoVerifyClinicHist])
            if (cCheckHistoricalClinicVerify.Execute(module))
            { module.IsNoVerify = false; Common.cCommonMethods.SetClinicSearchDate(module); module.ModuleElement.RecordElement.FiscalYear = Common.cCommonMethods.GetFiscalYear(module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd")); }

        return passPreCheck;
    }
}
