/*
 * Runs edit "10 02 84" through the fiscal-year rule method, passing the occurrence number and all
 * diagnosis code and type occurrences.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_84 : cEdit
    {
        public SDS_DiagnosisCode_10_02_84(IModule module, bool externalOccurrence)
            : base(module, "10 02 84", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external edit, the rule method receives occurrence 0 instead of the caller's
            // number, so it checks against a fixed occurrence.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_84(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), 
                Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits());
        }
    }
}
