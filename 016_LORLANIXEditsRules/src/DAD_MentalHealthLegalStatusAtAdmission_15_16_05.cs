/*
 * Runs edit 15 16 05 by reading the record's MentalHealthFlag setting and passing it, with the
 * messages, the FK10903 edit set and the FK11615 entry at index 1, to the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthLegalStatusAtAdmission_15_16_05 : cEdit
    {
        public DAD_MentalHealthLegalStatusAtAdmission_15_16_05(IModule module, bool externalOccurrence)
            : base(module, "15 16 05", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number is not passed; if Create returns null, the flag and the fields
            // are never read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthLegalStatusAtAdmission_15_16_05(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthFlag],
                Module.Fields["FK10903"].FieldEdits(),
                Module.Fields["FK11615"].FieldEdit(1)
                );
        }
    }
}
