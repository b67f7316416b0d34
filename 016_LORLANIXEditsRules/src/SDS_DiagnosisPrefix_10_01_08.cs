/*
 * Runs edit "10 01 08" through the fiscal-year rule method. It passes the occurrence number, the
 * record's patient death indicator setting as stored (not parsed) and all diagnosis prefix
 * occurrences.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisPrefix_10_01_08 : cEdit
    {
        public SDS_DiagnosisPrefix_10_01_08(IModule module, bool externalOccurrence)
            : base(module, "10 01 08", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit is flagged external, the rule method is given occurrence 0 rather than
            // the caller's number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_08(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.PATIENT_DEATH_INDICATOR], Module.Fields[FieldKeysSDS.DiagnosisPrefix].FieldEdits());
        }
    }
}
