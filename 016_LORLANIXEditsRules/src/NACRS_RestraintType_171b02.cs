/*
 * Runs edit 171b02 by passing the last result, the BirthDate setting, and FK32017 then FK32018 to
 * RestraintType_171b02 for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintType_171b02 : cEdit
    {
        public NACRS_RestraintType_171b02(IModule module, bool externalOccurrence) : base(module, "171b02", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The two fields follow the same pattern as 171a02, with the pair FK32017 and FK32018
            // in that order. A null factory result skips the check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RestraintType_171b02(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK32017"].FieldEdit(1), 
                Module.Fields["FK32018"].FieldEdit(1));
        }
    }
}
