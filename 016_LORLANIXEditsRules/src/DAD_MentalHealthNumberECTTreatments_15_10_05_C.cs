/*
 * Runs edit "15 10 05c" by passing NHSNumber, LocalPatientID, and FieldEdit(1) of FK11610 and then
 * FK11609 to the part c rule method of the object DAD_EditMethodFactory returns for the record's
 * FiscalYear.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthNumberECTTreatments_15_10_05_C : cEdit
    {
        public DAD_MentalHealthNumberECTTreatments_15_10_05_C(IModule module, bool externalOccurrence) : base(module, "15 10 05c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null from Create skips the check through ?.; keep the FK11610-then-FK11609 order,
            // because the arguments are positional.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthNumberECTTreatments_15_10_05_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NHSNumber], Module.ModuleElement.RecordElement[eRecordSettingKey.LocalPatientID], Module.Fields["FK11610"].FieldEdit(1), Module.Fields["FK11609"].FieldEdit(1));
        }
    }
}
