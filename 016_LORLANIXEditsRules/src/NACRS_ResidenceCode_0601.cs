/*
 * Edit 0601 runs ResidenceCode_0601 on FK30107 and FK30014 with the record's DataElementID
 * setting, using the fiscal year's edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ResidenceCode_0601 : cEdit
    {
        public NACRS_ResidenceCode_0601(IModule module, bool externalOccurrence) : base(module, "0601", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK30107 comes before FK30014; a null methods object skips the call.
            editMethod?.ResidenceCode_0601(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30107"].FieldEdit(1), Module.Fields["FK30014"].FieldEdit(1));
        }
    }
}
