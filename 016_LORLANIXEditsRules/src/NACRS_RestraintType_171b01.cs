/*
 * Runs edit 171b01 by passing the last result, the record's BirthDate setting and the FieldEdit(1)
 * value of FK32017 to the edit method chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintType_171b01 : cEdit
    {
        public NACRS_RestraintType_171b01(IModule module, bool externalOccurrence) : base(module, "171b01", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is ignored. If Create returns null, the call is skipped.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RestraintType_171b01(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK32017"].FieldEdit(1));
        }
    }
}
