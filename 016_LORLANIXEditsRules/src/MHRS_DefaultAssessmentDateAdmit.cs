/*
 * Defaults the assessment date field FK300601 from the admission date FK300401 when the rule runs
 * for a positive occurrence. The module type picks the value. Acute records get the admission date
 * plus three days. Newborn records get the admission date itself, unless the profile requires a
 * from-facility value. Other modules are left alone. The chosen date is formatted and written to
 * the first element only if the formatted text still reads as a date.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_DefaultAssessmentDateAdmit : cFunction
    {
        public MHRS_DefaultAssessmentDateAdmit(IModule module)
            : base(module, "MHRS_DefaultAssessmentDateAdmit")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                // Placeholder start value; every path that reaches the write below replaces it,
                // because the default branch returns.
                DateTime AdmitDate = System.DateTime.Now;
                string dateStr;

                switch (Module.ModuleElement.ModuleID)
                {
                    // Acute
                    case eModuleID.icAcute:
                        // common checks: must have admission date
                        if (!cCommonMethods.IsDate(Module.Fields["FK300401"].FieldElements[1][eFieldValueKey.System]))
                            return;

                        DateTime dt = cCommonMethods.ParseDateTime(Module.Fields["FK300401"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
                        // Example: an admission on the 10th gives an assessment date of the 13th;
                        // AddDays also rolls across month and year ends.
                        AdmitDate = dt.AddDays(3);
                        break;

                    // New Born and Special Care
                    case eModuleID.icNewBorn:
                        // When the profile's require-from-facility flag is true, newborn records
                        // get no default at all.
                        if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.pfREQUIRE_FROM_FACILITY)))
                            return;
                        if (!cCommonMethods.IsDate(Module.Fields["FK300401"].FieldElements[1][eFieldValueKey.System]))
                            return;

                        AdmitDate = cCommonMethods.ParseDateTime(Module.Fields["FK300401"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
                        break;

                    default:
                        return;
                }
                dateStr = cCommonMethods.FormatDateDataType(AdmitDate);
                if (cCommonMethods.IsDate(dateStr))
                {
                    Module.Fields["FK300601"].FieldElements[1][eFieldValueKey.System] = dateStr;
                }
            }
        }
    }
}
