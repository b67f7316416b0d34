/*
 * Runs rule "10 02 97a" by passing messages and the FieldEdit(1) entries of FK21104 and FK21309 to
 * the edit method chosen by the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_MainDiagnosisCode_10_02_97_A : cEdit
    {
        public SDS_MainDiagnosisCode_10_02_97_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 97a", externalOccurrence)
        {
        }
        // Diagnosis deferrred from 10 03
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // ExternalOccurrence is read from the cEdit base, which received the constructor's
            // externalOccurrence argument; when true the local number becomes 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // This edit method takes messages and the two single entries but no occurrence number;
            // a null from Create skips it.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.MainDiagnosisCode_10_02_97_A(messages, Module.Fields["FK21104"].FieldEdit(1), Module.Fields["FK21309"].FieldEdit(1));
        }
    }
}
