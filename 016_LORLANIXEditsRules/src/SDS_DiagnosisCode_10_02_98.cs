/*
 * Runs rule "10 02 98" by giving the fiscal-year edit method messages, the occurrence number, and
 * FK21104 as FieldEdit(1) followed by FieldEdits().
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_98 : cEdit
    {
        public SDS_DiagnosisCode_10_02_98(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 98", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The argument list matches the one in SDS_DiagnosisCode_10_02_88 apart from the
            // method it names.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCode_10_02_98(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdit(1), Module.Fields["FK21104"].FieldEdits());
        }
    }
}
