/*
 * Checks rule "10 02 92" by handing messages, the occurrence number and the FK21104 and FK21105
 * FieldEdits() to the edit method picked from the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_92 : cEdit
    {
        public SDS_DiagnosisCode_10_02_92(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 92", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The fiscal year is read from Module.ModuleElement.RecordElement on each Validate
            // call, before any field is looked up.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCode_10_02_92(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
        }
    }
}
