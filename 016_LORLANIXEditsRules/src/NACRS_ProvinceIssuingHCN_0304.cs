/*
 * Edit 0304 runs ProvinceIssuingHCN_0304 on FK30104, FK30015 and FK30105 through the fiscal year's
 * edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProvinceIssuingHCN_0304 : cEdit
    {
        public NACRS_ProvinceIssuingHCN_0304(IModule module, bool externalOccurrence) : base(module, "0304", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The three field values follow the DataElementID setting in a fixed positional order;
            // a null methods object skips the call.
            editMethod?.ProvinceIssuingHCN_0304(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30104"].FieldEdit(1), Module.Fields["FK30015"].FieldEdit(1), Module.Fields["FK30105"].FieldEdit(1));
        }
    }
}
