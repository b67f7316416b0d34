/*
 * Runs edit "10 02 61b" through the fiscal-year rule method with the occurrence number. It passes
 * four full lists: diagnosis code, diagnosis type, transfer worksheet service and transfer
 * worksheet type.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_61_B : cEdit
    {
        public SDS_DiagnosisCode_10_02_61_B(IModule module, bool externalOccurrence)
            : base(module, "10 02 61b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit is flagged external, the rule method receives occurrence 0 instead of
            // the caller's number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_61_B(messages, occurrenceNumber,
                Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(),Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits(),Module.Fields[FieldKeysSDS.TransferWorksheetService].FieldEdits(), Module.Fields[FieldKeysSDS.TransferWorksheetType].FieldEdits());
        }
    }

}
