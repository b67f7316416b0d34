/*
 * Runs edit "10 02 85" through the fiscal-year rule method, passing occurrence 1 of diagnosis code
 * and occurrence 1 of admit category.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_MainDiagnosisCode_10_02_85 : cEdit
    {
        public SDS_MainDiagnosisCode_10_02_85(IModule module, bool externalOccurrence)
            : base(module, "10 02 85", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // If the factory has no rule set for the record's fiscal year, the null-conditional
            // call skips the check and no message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainDiagnosisCode_10_02_85(messages, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdit(1), 
                Module.Fields[FieldKeysSDS.AdmitCategory].FieldEdit(1));
        }
    }

}
