/*
 * Runs edit 171c01 by passing the last result, the record's BirthDate setting and the FieldEdit(1)
 * value of FK32019 to the edit method selected by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintType_171c01 : cEdit
    {
        public NACRS_RestraintType_171c01(IModule module, bool externalOccurrence) : base(module, "171c01", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is not used. If the factory returns null, no check runs.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RestraintType_171c01(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK32019"].FieldEdit(1));
        }
    }
}
