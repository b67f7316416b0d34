/*
 * Edit 0703 checks FK30108 through Gender_0703 of the edit methods NACRS_EditMethodFactory gives
 * for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_Gender_0703 : cEdit
    {
        public NACRS_Gender_0703(IModule module, bool externalOccurrence) : base(module, "0703", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // A null result from the factory makes ?. skip the call.
            editMethod?.Gender_0703(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30108"].FieldEdit(1));
        }
    }
}
