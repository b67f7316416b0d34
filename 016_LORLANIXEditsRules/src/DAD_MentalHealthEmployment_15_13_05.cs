/*
 * Runs edit "15 13 05" by passing the record's NHSNumber and LocalPatientID settings and
 * FieldEdit(1) of field FK11612 to the rule object that DAD_EditMethodFactory returns for the
 * record's FiscalYear.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthEmployment_15_13_05 : cEdit
    {
        public DAD_MentalHealthEmployment_15_13_05(IModule module, bool externalOccurrence) : base(module, "15 13 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If no rule object exists for this FiscalYear, ?. skips the call; the value does not
            // depend on occurrenceNumber.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthEmployment_15_13_05(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NHSNumber], Module.ModuleElement.RecordElement[eRecordSettingKey.LocalPatientID], Module.Fields["FK11612"].FieldEdit(1));
        }
    }
}
