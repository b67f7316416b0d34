/*
 * Runs edit "10 01 05a" through the fiscal-year rule method, passing the caller's occurrence
 * number and every diagnosis prefix occurrence. A null factory result means no check and no
 * message.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisPrefix_10_01_05_A : cEdit
    {
        public SDS_DiagnosisPrefix_10_01_05_A(IModule module, bool externalOccurrence)
            : base(module, "10 01 05a", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_05_A(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisPrefix].FieldEdits());
        }
        
    }
}
