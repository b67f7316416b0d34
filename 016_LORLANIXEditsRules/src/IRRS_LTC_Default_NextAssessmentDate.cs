/*
 * For four IRRS module IDs, sets the next assessment date FK700420 to the assessment date FK700113
 * plus the profile's NextAssessDateDays setting. On occurrence zero an existing valid next date is
 * kept. It reads the same field IRRS_LTC_Default_AssessmentDate writes, and the assessment-date
 * bundle runs it whenever FK700113 changes.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_Default_NextAssessmentDate : cFunction
    {
        public IRRS_LTC_Default_NextAssessmentDate(ClassInterfaces.IModule module)
            : base(module, "IRRS_LTC_Default_NextAssessmentDate ")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // We only want the 700-INTAKE, 701-DISCHARGE, 702-RETURN, 70-ASSESS
            if (Module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_01 &&
                Module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_05 &&
                Module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_03 &&
                Module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_02)
                return;

            // When OccurrenceNumber > 0 re-default back to AssessmentDate
            if (occurrenceNumber == 0 && cCommonMethods.IsDate(Module.Fields["FK700420"].FieldElements[1][eFieldValueKey.System]))
                return;

            DateTime ReturnDate = System.DateTime.Now;

            // A zero day count disables the default; with 90, an assessment date gives a next date
            // 90 days later.
            int DaysToAddDefault = cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.NextAssessDateDays));

            if (DaysToAddDefault == 0)
                return;

            // Without a valid assessment date there is no base to add to, so the next date is left
            // as it is.
            if (!cCommonMethods.IsDate(Module.Fields["FK700113"].FieldElements[1][eFieldValueKey.System]))
                return;

            ReturnDate = cCommonMethods.ParseDateTime(Module.Fields["FK700113"].FieldElements[1][eFieldValueKey.System]);
            ReturnDate = ReturnDate.AddDays(DaysToAddDefault);

            string ReturnDateStr = cCommonMethods.FormatDateDataType(ReturnDate);

            // Writes only when the formatted text still parses as a date.
            if (cCommonMethods.IsDate(ReturnDateStr))
                Module.Fields["FK700420"].FieldElements[1][eFieldValueKey.System] = ReturnDateStr;
        }
    }
}
