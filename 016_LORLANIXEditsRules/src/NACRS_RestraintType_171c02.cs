/*
 * Runs edit 171c02 by passing the last result, the BirthDate setting, and FK32019 then FK32020 to
 * RestraintType_171c02 for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintType_171c02 : cEdit
    {
        public NACRS_RestraintType_171c02(IModule module, bool externalOccurrence) : base(module, "171c02", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The pair is passed in the order FK32019, FK32020. A null factory result means no
            // message is added.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RestraintType_171c02(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK32019"].FieldEdit(1),
                Module.Fields["FK32020"].FieldEdit(1));
        }
    }
}
