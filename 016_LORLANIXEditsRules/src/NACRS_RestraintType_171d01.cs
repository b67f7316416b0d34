/*
 * Runs edit 171d01 by passing the last result, the record's BirthDate setting and the FieldEdit(1)
 * value of FK32021 to the edit method selected by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintType_171d01 : cEdit
    {
        public NACRS_RestraintType_171d01(IModule module, bool externalOccurrence) : base(module, "171d01", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is ignored. A null factory result skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RestraintType_171d01(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK32021"].FieldEdit(1));
        }
    }
}
