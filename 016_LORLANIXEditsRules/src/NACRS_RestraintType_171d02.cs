/*
 * Runs edit 171d02 by passing the last result, the BirthDate setting, and FK32021 then FK32022 to
 * RestraintType_171d02 for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintType_171d02 : cEdit
    {
        public NACRS_RestraintType_171d02(IModule module, bool externalOccurrence) : base(module, "171d02", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The two fields stay in the order FK32021, FK32022. If the factory returns null,
            // nothing runs.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RestraintType_171d02(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK32021"].FieldEdit(1),
                Module.Fields["FK32022"].FieldEdit(1));
        }
    }
}
