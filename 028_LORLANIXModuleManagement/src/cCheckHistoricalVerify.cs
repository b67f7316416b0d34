/*
 * Decides whether a search date falls in an earlier fiscal year than a clinic submission date,
 * returning false if either string is not a date. When the submission date's fiscal year is moved
 * back by one, a search date in the next fiscal year no longer counts as earlier.
 */
using System;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement;

internal static class cCheckHistoricalVerify
{
    public static bool Execute(string searchDate, string clinicSubmissionDate)
    {
        if (!cCommonMethods.IsDate(searchDate) || !cCommonMethods.IsDate(clinicSubmissionDate))
            return false;

        var fiscalYearClinicSubmissionDate = cCommonMethods.GetFiscalYear(clinicSubmissionDate);

        var fiscalYearSearchDate = cCommonMethods.GetFiscalYear(searchDate);

        // This runs only when DateDiffCompare is positive for both today and the search date
        // against the submission date. The search date is then compared with April 1 of the
        // submission fiscal year, and the year is decremented when that comparison is also
        // positive.
        if (cCommonMethods.DateDiffCompare(DateTime.Now.ToString("yyyy/MM/dd"), clinicSubmissionDate) > 0
            && cCommonMethods.DateDiffCompare(searchDate, clinicSubmissionDate) > 0)
        {
            string d = fiscalYearClinicSubmissionDate + "/04/01";

            if (cCommonMethods.DateDiffCompare(searchDate, d) > 0)
                fiscalYearClinicSubmissionDate--;
        }

        if (fiscalYearSearchDate < fiscalYearClinicSubmissionDate)
            return true;

        return false;
    }
}
