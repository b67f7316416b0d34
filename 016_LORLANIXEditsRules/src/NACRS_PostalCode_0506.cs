/*
 * Edit 0506 runs PostalCode_0506 on FK30106 and FK30112 from the edit methods for the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_PostalCode_0506 : cEdit
    {
        public NACRS_PostalCode_0506(IModule module, bool externalOccurrence) : base(module, "0506", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK30106 is passed first; a null methods object skips the call.
            editMethod?.PostalCode_0506(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30106"].FieldEdit(1), Module.Fields["FK30112"].FieldEdit(1));
        }
    }
}
