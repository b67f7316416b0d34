/*
 * Passes code "10 02 59C" to the cEdit base, then gives the fiscal-year rule method the occurrence
 * number, all diagnosis code and type occurrences and diagnosis code occurrence 1. Nothing runs if
 * the factory returns null.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_59 : cEdit
    {
        public SDS_DiagnosisCode_10_02_59(IModule module, bool externalOccurrence)
            : base(module, "10 02 59C", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_59(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits(), 
                Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdit(1));
        }
    }

}
