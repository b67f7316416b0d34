/*
 * Runs edit "10 02 79" through the fiscal-year rule method, passing the occurrence number and the
 * full diagnosis code and type lists. No check runs when the factory returns null.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_79 : cEdit
    {
        public SDS_DiagnosisCode_10_02_79(IModule module, bool externalOccurrence)
            : base(module, "10 02 79", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_79(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits());
        }
    }
}
