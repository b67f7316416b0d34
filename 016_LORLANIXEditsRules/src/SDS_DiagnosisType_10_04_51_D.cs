/*
 * Runs rule "10 04 51d" by handing messages, the occurrence number and the FK21105 and FK21104
 * FieldEdits() to the edit method chosen by the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_51_D : cEdit
    {
        public SDS_DiagnosisType_10_04_51_D(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 51d", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The occurrence number is passed as received; this class does not reset it for
            // external runs.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_51_D(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK21104"].FieldEdits());
        }
    }
}
