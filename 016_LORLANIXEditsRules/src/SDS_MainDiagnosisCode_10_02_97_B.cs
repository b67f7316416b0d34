/*
 * Runs rule "10 02 97b" by passing messages and the FieldEdit(1) entries of FK21104 then FK21309
 * to the fiscal-year edit method.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_MainDiagnosisCode_10_02_97_B : cEdit
    {
        public SDS_MainDiagnosisCode_10_02_97_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 97b", externalOccurrence)
        {
        }
        // Diagnosis deferrred from 10 03
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // ExternalOccurrence comes from the cEdit base, set from the constructor's flag; when
            // true the local number is set to 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The call differs from the one in SDS_MainDiagnosisCode_10_02_97_A only in the method
            // it names; a null from Create skips it.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.MainDiagnosisCode_10_02_97_B(messages, Module.Fields["FK21104"].FieldEdit(1), Module.Fields["FK21309"].FieldEdit(1));
        }
    }
}
