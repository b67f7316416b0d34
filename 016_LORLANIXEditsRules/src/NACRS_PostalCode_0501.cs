/*
 * Edit 0501 runs PostalCode_0501 on FK30106 through the edit methods the record's fiscal year
 * selects.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_PostalCode_0501 : cEdit
    {
        public NACRS_PostalCode_0501(IModule module, bool externalOccurrence) : base(module, "0501", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If the factory gives null for that year, ?. skips the check.
            editMethod?.PostalCode_0501(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30106"].FieldEdit(1));
        }
    }
}
