/*
 * Defaults the assessment date field FK300601 from the discharge date FK302405 when the rule runs
 * for a positive occurrence. Newborn records are copied only when the profile's
 * require-from-facility flag is set and a discharge date exists. Continuing care records copy any
 * valid discharge date. Other modules return without writing. The result is written to the first
 * element only if its formatted text is a valid date.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_DefaultAssessmentDateDisch : cFunction
    {
        public MHRS_DefaultAssessmentDateDisch(IModule module)
            : base(module, "MHRS_DefaultAssessmentDateDisch")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                DateTime DischDate = System.DateTime.Now;
                string dateStr;
                
                switch(Module.ModuleElement.ModuleID)
                {
                    // New Born and Special Care
                    case eModuleID.icNewBorn:
                        // Unlike the admission rule, here the flag being set is what allows the
                        // default; the break skips the return only when both conditions hold.
                        if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.pfREQUIRE_FROM_FACILITY))
                        && cCommonMethods.IsDate(Module.Fields["FK302405"].FieldElements[1][eFieldValueKey.System]))
                        {
                            DischDate = cCommonMethods.ParseDateTime(Module.Fields["FK302405"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
                            break;
                        }
                        return;

                    // Continuing Care
                    case eModuleID.icContinuingCare:
                        if (!cCommonMethods.IsDate(Module.Fields["FK302405"].FieldElements[1][eFieldValueKey.System]))
                            return;

                        DischDate = cCommonMethods.ParseDateTime(Module.Fields["FK302405"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
                        break;

                    default:
                        return;
                }
                dateStr = cCommonMethods.FormatDateDataType(DischDate);
                // Keeps a formatted value that does not read back as a date out of the field.
                if (cCommonMethods.IsDate(dateStr))
                {
                    Module.Fields["FK300601"].FieldElements[1][eFieldValueKey.System] = dateStr;
                }
            }
        }
    }
}
