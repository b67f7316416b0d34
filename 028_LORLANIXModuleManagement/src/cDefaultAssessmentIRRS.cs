/*
 * Codes a module from the assessment that cGetRecordLastAssessmentIRRS returns for the link,
 * record key and a cut-off date. The cut-off is FK700005 when it parses as a date, otherwise
 * today.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using System;

namespace LORLANIX.ModuleManagement
{
    public static class cDefaultAssessmentIRRS
    {
        public static void Execute(IModule module, long linkID,string copyAssessment)
        {
            // Proceeds only for a positive link and a flag other than empty or "N". "Y" also
            // requires a module-owned module, while any other value skips that check.
            if (linkID <= 0 || copyAssessment == "" ||copyAssessment =="N" ||
                (copyAssessment=="Y"&& module.ModuleOwner != eModuleOwner.Module)) return;
            string strDate = DateTime.Now.ToString("yyyy/MM/dd");
            if (cCommonMethods.IsDate(module.Fields["FK700005"].FieldElements[1][eFieldValueKey.Input]))
            {
                strDate = cCommonMethods.FormatDate(module.Fields["FK700005"].FieldElements[1][eFieldValueKey.Input]);
            }

            cSearchResult  lastAssessment = cGetRecordLastAssessmentIRRS.Execute(linkID, module.ModuleDataAccess.RecordKey, strDate);
            
            if (lastAssessment == null || lastAssessment.ModuleID == eModuleID.None || lastAssessment.RecordKey == 0) return;

            new cAutoCodeVisit(module, lastAssessment.ModuleID).Execute(lastAssessment.RecordKey);
        }
    }
}
