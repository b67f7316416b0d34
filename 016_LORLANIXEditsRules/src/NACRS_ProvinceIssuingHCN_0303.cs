/*
 * Edit 0303 checks FK30104 via ProvinceIssuingHCN_0303 of the edit methods NACRS_EditMethodFactory
 * returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProvinceIssuingHCN_0303 : cEdit
    {
        public NACRS_ProvinceIssuingHCN_0303(IModule module, bool externalOccurrence) : base(module, "0303", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // A null return from the factory means ?. skips the check.
            editMethod?.ProvinceIssuingHCN_0303(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30104"].FieldEdit(1));
        }
    }
}
