/*
 * Passes code "10 00 53" to the cEdit base, then runs the fiscal-year rule method of the same
 * name. It passes every diagnosis code and type occurrence, plus occurrence 1 of each field keyed
 * FK21202 through FK21208.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_00_53 : cEdit
    {
        public SDS_DiagnosisCode_10_00_53(IModule module, bool externalOccurrence)
            : base(module, "10 00 53", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Because of the null-conditional call, no check runs and no message is added when the
            // factory returns null for the record's fiscal year.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_53(messages, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits(), 
                Module.Fields["FK21202"].FieldEdit(1), Module.Fields["FK21203"].FieldEdit(1), Module.Fields["FK21204"].FieldEdit(1),
                Module.Fields["FK21205"].FieldEdit(1), Module.Fields["FK21206"].FieldEdit(1), Module.Fields["FK21207"].FieldEdit(1),
                Module.Fields["FK21208"].FieldEdit(1));
        }
    }
}
