/*
 * Runs edit "15 09 05" by passing the record's NHSNumber and LocalPatientID settings and
 * FieldEdit(1) of field FK11609 to the rule object that DAD_EditMethodFactory returns for the
 * record's FiscalYear.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthECTTreatments_15_09_05 : cEdit
    {
        public DAD_MentalHealthECTTreatments_15_09_05(IModule module, bool externalOccurrence) : base(module, "15 09 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null for this FiscalYear, the ?. operator skips the call and
            // nothing is checked; occurrenceNumber is never read, because only FieldEdit(1) is
            // passed.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthECTTreatments_15_09_05(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NHSNumber], Module.ModuleElement.RecordElement[eRecordSettingKey.LocalPatientID], Module.Fields["FK11609"].FieldEdit(1));
        }
    }
}
