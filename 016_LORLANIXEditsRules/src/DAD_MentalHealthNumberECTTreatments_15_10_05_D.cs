/*
 * Runs edit 15 10 05D by passing the messages, the record's MentalHealthFlag setting and the
 * FK11610 entry at index 1 to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthNumberECTTreatments_15_10_05_D : cEdit
    {
        public DAD_MentalHealthNumberECTTreatments_15_10_05_D(IModule module, bool externalOccurrence)
                    : base(module, "15 10 05D", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // No occurrence number or edit set is passed, only the single entry from FieldEdit(1);
            // a null from Create skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthNumberECTTreatments_15_10_05_D(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthFlag],
                Module.Fields["FK11610"].FieldEdit(1)
                );


        }
    }
}
