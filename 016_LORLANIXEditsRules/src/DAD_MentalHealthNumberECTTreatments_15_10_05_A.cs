/*
 * Runs edit "15 10 05a" by passing the NHSNumber and LocalPatientID record settings and
 * FieldEdit(1) of fields FK11610 and FK11609 to the year-specific rule object from
 * DAD_EditMethodFactory.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthNumberECTTreatments_15_10_05_A : cEdit
    {
        public DAD_MentalHealthNumberECTTreatments_15_10_05_A(IModule module, bool externalOccurrence) : base(module, "15 10 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments are positional, with FK11610 before FK11609, so swapping the keys
            // would hand each value to the wrong parameter; a null from Create means the check is
            // skipped.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthNumberECTTreatments_15_10_05_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NHSNumber], Module.ModuleElement.RecordElement[eRecordSettingKey.LocalPatientID], Module.Fields["FK11610"].FieldEdit(1), Module.Fields["FK11609"].FieldEdit(1));
        }
    }
}
