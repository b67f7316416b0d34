/*
 * Runs edit "10 02 63" through the fiscal-year rule method. It passes the occurrence number, all
 * diagnosis code and type occurrences and occurrence 1 of the field keyed FK20405.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_63 : cEdit
    {
        public SDS_DiagnosisCode_10_02_63(IModule module, bool externalOccurrence)
            : base(module, "10 02 63", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external edit sends occurrence 0 to the rule method in place of the caller's
            // number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_63(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits(), 
                Module.Fields["FK20405"].FieldEdit(1));
        }
    }
}
