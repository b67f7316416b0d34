/*
 * Runs edit 171a02 by passing the last result, the BirthDate setting, and FK32015 then FK32016 to
 * RestraintType_171a02 for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintType_171a02 : cEdit
    {
        public NACRS_RestraintType_171a02(IModule module, bool externalOccurrence) : base(module, "171a02", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The two field arguments keep the order FK32015, FK32016. A null factory result skips
            // the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RestraintType_171a02(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK32015"].FieldEdit(1),
                Module.Fields["FK32016"].FieldEdit(1));
        }
    }
}
