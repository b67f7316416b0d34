/*
 * Runs edit 15 15 05b with the same inputs as 15 15 05a: the MentalHealthFlag setting, the
 * messages, the FK10903 edits, and the FK10306 and FK11614 entries at index 1.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthLegalStatusUponArrivalToEd_15_15_05b : cEdit
    {
        /// <summary>
        /// With the default, a caller that omits externalOccurrence gets a non-external edit.
        /// </summary>
        public DAD_MentalHealthLegalStatusUponArrivalToEd_15_15_05b(IModule module, bool externalOccurrence = false)
                    : base(module, "15 15 05b", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null for the fiscal year, nothing in this call is evaluated.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthLegalStatusUponArrivalToEd_15_15_05b(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthFlag],
                Module.Fields["FK10903"].FieldEdits(),
                Module.Fields["FK10306"].FieldEdit(1),
                Module.Fields["FK11614"].FieldEdit(1)
                );
        }
    }
}
