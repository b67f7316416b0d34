/*
 * Runs edit "10 02 55" through the fiscal-year rule method, passing the occurrence number and all
 * diagnosis code and type occurrences.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_55 : cEdit
    {
        public SDS_DiagnosisCode_10_02_55(IModule module, bool externalOccurrence)
            : base(module, "10 02 55", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external edit sends occurrence 0 to the rule method instead of the caller's
            // number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_55(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits());
        }
    }
}
