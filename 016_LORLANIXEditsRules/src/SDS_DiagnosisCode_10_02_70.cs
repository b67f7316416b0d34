/*
 * Runs edit "10 02 70" through the fiscal-year rule method. It passes the occurrence number, all
 * diagnosis code occurrences and occurrence 1 of entry code.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_70 : cEdit
    {
        public SDS_DiagnosisCode_10_02_70(IModule module, bool externalOccurrence)
            : base(module, "10 02 70", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit is flagged external, occurrence 0 replaces the caller's number before
            // the call.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_70(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), 
                Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1));
        }
    }
}
