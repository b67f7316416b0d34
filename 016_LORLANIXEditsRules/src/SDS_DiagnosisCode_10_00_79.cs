/*
 * Runs edit "10 00 79" through the fiscal-year rule method, passing the occurrence number and all
 * diagnosis code occurrences. No check runs if the factory has no rule set for that year.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_00_79 : cEdit
    {
        public SDS_DiagnosisCode_10_00_79(IModule module, bool externalOccurrence)
            : base(module, "10 00 79", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_79(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits());
        }
    }

}
