/*
 * For the CurrentIRRS_01 module only, sets the assessment date FK700113 to the admit date FK700603
 * plus the profile's AssessDateDays setting. On occurrence zero an existing valid assessment date
 * is kept; otherwise it is overwritten. A setting of 30 gives a date 30 days after admit.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_Default_AssessmentDate : cFunction
    {
        public IRRS_LTC_Default_AssessmentDate(ClassInterfaces.IModule module)
            : base(module, "IRRS_LTC_Default_AssessmentDate ")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // We only want the 700-INTAKE
            if (Module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_01)
                return;

            // When OccurrenceNumber > 0 re-default back to AdmitDate
            if (occurrenceNumber == 0 && cCommonMethods.IsDate(Module.Fields["FK700113"].FieldElements[1][eFieldValueKey.System]))
                return;

            DateTime ReturnDate = System.DateTime.Now;

            // The day count comes from the record's profile links; zero switches the default off,
            // and a negative count would place the date before admission.
            int DaysToAddDefault = cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AssessDateDays));

            if (DaysToAddDefault == 0)
                return;

            if (!cCommonMethods.IsDate(Module.Fields["FK700603"].FieldElements[1][eFieldValueKey.System]))
                return;

            ReturnDate = cCommonMethods.ParseDateTime(Module.Fields["FK700603"].FieldElements[1][eFieldValueKey.System]);
            ReturnDate = ReturnDate.AddDays(DaysToAddDefault);

            // The result is formatted and rechecked so the field only receives a string that
            // IsDate accepts.
            string ReturnDateStr = cCommonMethods.FormatDateDataType(ReturnDate);

            if (cCommonMethods.IsDate(ReturnDateStr))
                Module.Fields["FK700113"].FieldElements[1][eFieldValueKey.System] = ReturnDateStr;
        }
    }
}
