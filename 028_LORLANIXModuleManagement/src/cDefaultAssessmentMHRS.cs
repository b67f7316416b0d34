/*
 * Copies a previous assessment on the same link into the module through cAutoCodeVisit, choosing
 * the most recent one on or before the module's visit date, or the most recent at any date when
 * none qualifies.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.ModuleManagement
{
    public static class cDefaultAssessmentMHRS
    {
        public static void Execute(IModule module, long linkID, string copyAssessment)
        {
            // Nothing is copied for a link ID of zero or below, for copyAssessment "" or "N", or
            // for "Y" when the module is not owned as Module. Any other value proceeds whatever
            // the owner.
            if (linkID <= 0 || copyAssessment == "" || copyAssessment == "N" || (copyAssessment == "Y" && module.ModuleOwner != eModuleOwner.Module))
            {
                return;
            }

            // The visit date defaults to today as yyyy/MM/dd unless FK300007 holds a valid date.
            string visitDate = DateTime.Now.ToString("yyyy/MM/dd");
            if (cCommonMethods.IsDate(module.Fields["FK300007"].FieldElements[1][eFieldValueKey.System]))
            {
                visitDate = cCommonMethods.FormatDate(module.Fields["FK300007"].FieldElements[1][eFieldValueKey.System]);
            }

            // The first lookup is bounded by the visit date; only an empty or None result triggers
            // the second, unbounded lookup.
            cSearchResult searchResult = cGetRecordLastAssessmentMHRS.Execute(linkID, module.ModuleDataAccess.RecordKey, visitDate);
            if (searchResult == null ||
               (searchResult.ModuleID == eModuleID.None || searchResult.RecordKey <= 0))
            {
                searchResult = cGetRecordLastAssessmentMHRS.Execute(linkID, module.ModuleDataAccess.RecordKey);
            }

            if (searchResult == null ||
               (searchResult.ModuleID == eModuleID.None || searchResult.RecordKey == 0))
            {
                return;
            }

            cAutoCodeVisit autoCodeVisit = new cAutoCodeVisit(module, searchResult.ModuleID);
            autoCodeVisit.Execute(searchResult.RecordKey);
        }

    }
}
