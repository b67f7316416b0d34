/*
 * Runs edit 41a04 by passing the record's last result and fields FK30605, FK30409 and FK30603 to
 * the edit method object that NACRS_EditMethodFactory returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_2018_ProviderService_41a04 : cEdit
    {
        public NACRS_2018_ProviderService_41a04(IModule module, bool externalOccurrence) : base(module, "41a04", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null for this fiscal year, the null-conditional operator skips the
            // call, so this edit adds nothing to messages.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderService_41a04(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.Fields["FK30605"].FieldEdit(1),
                Module.Fields["FK30409"].FieldEdit(1),
                Module.Fields["FK30603"].FieldEdit(1));
        }
    }
}
