/*
 * Runs edit "10 02 52b" through the fiscal-year rule method. It passes the occurrence number, all
 * diagnosis code occurrences and occurrence 1 of gender.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_52_B : cEdit
    {
        public SDS_DiagnosisCode_10_02_52_B(IModule module, bool externalOccurrence)
            : base(module, "10 02 52b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit is flagged external, the rule method is handed occurrence 0 rather
            // than the caller's value.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_52_B(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), 
                Module.Fields[FieldKeysSDS.Gender].FieldEdit(1));
        }
    }
}
