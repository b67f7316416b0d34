/*
 * Runs edit "10 02 74" by handing the occurrence number and all diagnosis code and type
 * occurrences to the rule method picked for the record's fiscal year. A null factory result skips
 * it.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_74 : cEdit
    {
        public SDS_DiagnosisCode_10_02_74(IModule module, bool externalOccurrence)
            : base(module, "10 02 74", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_74(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits());
        }
    }
}
