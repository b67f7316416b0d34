/*
 * Runs edit "10 01 52" through the fiscal-year rule method. It passes the occurrence number, all
 * diagnosis prefix occurrences and occurrence 1 of the field keyed FK20405.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisPrefix_10_01_52 : cEdit
    {
        public SDS_DiagnosisPrefix_10_01_52(IModule module, bool externalOccurrence)
            : base(module, "10 01 52", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external edit sends occurrence 0 to the rule method instead of the caller's
            // number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_52(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisPrefix].FieldEdits(),
                Module.Fields["FK20405"].FieldEdit(1));
        }
    }
}
