/*
 * Runs rule "10 02 87" by passing messages, the FK21104 and FK21105 FieldEdits() and the FK20305
 * FieldEdit(1) entry to the fiscal-year edit method; this edit method takes no occurrence number.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_87 : cEdit
    {
        public SDS_DiagnosisCode_10_02_87(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 87", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // ExternalOccurrence is read from the cEdit base, which received the constructor's
            // externalOccurrence argument.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Set OccurrenceNumber to zero to allow external call
            }

            // A null from Create skips the call and leaves messages unchanged.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCode_10_02_87(messages, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK20305"].FieldEdit(1));
        }
    }
}
