using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// For a stillbirth (FK10306 record id "S"), copies the admission date and time onto the
    /// discharge fields.
    /// </summary>
    public class DAD_DefaultDischargeDateStillbirth : cFunction
    {
        public DAD_DefaultDischargeDateStillbirth(IModule module) : base(module, "DAD_DefDischDate_S") { }

        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 is skipped because every field below is read at occurrenceNumber.
            if (occurrenceNumber > 0 && Module.Fields["FK10306"].FieldElements[1][eFieldValueKey.System] == "S")
            {
                // When UserMode parses true, the discharge date and time are left for the user to
                // enter.
                bool blnCopy = cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.UserMode));

                //discharge date = admit date (if not null or empty)
                if (cCommonMethods.IsDate(Module.Fields["FK10302"].FieldElements[occurrenceNumber][eFieldValueKey.System]))
                {
                    // MR_169798 - 02-19-2017 - Servicing #4: ER 1 Service Provider for Inpatient Data 
                    // If Historic User, do NOT default, USER MUST complete Head Office Abstract
                    if (!blnCopy)
                    {
                        // Copied only when the admit date is a valid date, so an empty admit date
                        // never clears a discharge date already entered.
                        Module.Fields["FK10402"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.Fields["FK10302"].FieldElements[occurrenceNumber][eFieldValueKey.System];
                    }

                    //MR_150355 - 2016/05/10 - Servicing #1: NPR Update
                    //Default The metric value to match the imperial
                    //Always copy when editing
                    Module.Fields["FK10109"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.Fields["FK10302"].FieldElements[occurrenceNumber][eFieldValueKey.System];
                }
                //discharge time = admit time (if not null or empty)
                if (cCommonMethods.IsTime(Module.Fields["FK10303"].FieldElements[occurrenceNumber][eFieldValueKey.System]) && !blnCopy)
                {
                    // MR_169798 - 02-19-2017 - Servicing #4: ER 1 Service Provider for Inpatient Data 
                    // If Historic User, do NOT default, USER MUST complete Head Office Abstract
                    Module.Fields["FK10403"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.Fields["FK10303"].FieldElements[occurrenceNumber][eFieldValueKey.System];
                }
            }
        } //Execute
    }
} // End namespace
