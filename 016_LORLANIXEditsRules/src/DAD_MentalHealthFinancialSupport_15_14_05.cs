/*
 * Runs edit "15 14 05" by passing the record's NHSNumber and LocalPatientID settings and
 * FieldEdit(1) of field FK11613 to the year-specific rule object built by DAD_EditMethodFactory
 * from the record's FiscalYear.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthFinancialSupport_15_14_05 : cEdit
    {
        public DAD_MentalHealthFinancialSupport_15_14_05(IModule module, bool externalOccurrence) : base(module, "15 14 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When Create returns null, ?. skips the check; occurrenceNumber is ignored because
            // only FieldEdit(1) is read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthFinancialSupport_15_14_05(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.NHSNumber], Module.ModuleElement.RecordElement[eRecordSettingKey.LocalPatientID], Module.Fields["FK11613"].FieldEdit(1));
        }
    }
}
