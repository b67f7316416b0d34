/*
 * Runs edit "10 02 67" by passing diagnosis code occurrence 1 to the rule method chosen for the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_MainDiagnosisCode_10_02_67 : cEdit
    {
        public SDS_MainDiagnosisCode_10_02_67(IModule module, bool externalOccurrence)
            : base(module, "10 02 67", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Only the first diagnosis code occurrence is checked, and nothing runs if the factory
            // returns null for that year.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainDiagnosisCode_10_02_67(messages, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdit(1));
        }
    }

}
