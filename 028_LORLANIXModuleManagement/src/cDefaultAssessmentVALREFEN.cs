/*
 * When a record is linked to an earlier one, this finds the latest other record under that link
 * and runs cAutoCodeVisit for the current module against it. It then copies the service
 * interruption rows stored under the link ID itself. The earlier record is sought first among
 * visits dated on or before this record's date, then among all visits of the link.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.ModuleManagement
{
    public static class cDefaultAssessmentVALREFEN
    {
        public static void Execute(IModule module, long linkID, string copyAssessment)
        {
            // Nothing happens for an unset link or an empty or "N" flag. A "Y" flag also stops
            // here unless the module is owned by eModuleOwner.Module. Any other flag value goes
            // ahead.
            if (linkID <= 0 || copyAssessment == "" || copyAssessment == "N" || 
                (copyAssessment == "Y" && module.ModuleOwner != eModuleOwner.Module))
                return;

            //-- get last assessment record id --//
            string visitDate = DateTime.Now.ToString("yyyy/MM/dd");
            // The cutoff date defaults to today as yyyy/MM/dd and is replaced by FK100007 when
            // that field holds a parseable date.
            if (Common.cCommonMethods.IsDate(module.Fields["FK100007"].FieldElements[1][eFieldValueKey.System]))
                visitDate = Common.cCommonMethods.FormatDate(module.Fields["FK100007"].FieldElements[1][eFieldValueKey.System]);

            cSearchResult recordResult = cGetRecordLastAssessmentVALREFEN.Execute(linkID, module.ModuleDataAccess.RecordKey, visitDate);
            // The second call drops the date bound, so an earlier record dated after this visit
            // can still be used.
            if (recordResult == null || recordResult.ModuleID == eModuleID.None || recordResult.RecordKey <= 0)
                recordResult = cGetRecordLastAssessmentVALREFEN.Execute(linkID, module.ModuleDataAccess.RecordKey);

            if (recordResult == null || recordResult.ModuleID == eModuleID.None || recordResult.RecordKey == 0)
                return;

            //-- autocode --//
            new cAutoCodeVisit(module, recordResult.ModuleID).Execute(recordResult.RecordKey);

            //-- default service interupt --//
            cDefaultServiceInteruptVALREFEN.Execute(module, linkID);
        }
    }
}
