/*
 * Runs edit 171d03 by passing the last result, the BirthDate setting and the four fields FK32019
 * through FK32022 to the edit method chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintType_171d03 : cEdit
    {
        public NACRS_RestraintType_171d03(IModule module, bool externalOccurrence) : base(module, "171d03", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The positional field order ascends from FK32019 to FK32022, covering the inputs of
            // edits 171c and 171d. A null factory result skips the check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RestraintType_171d03(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK32019"].FieldEdit(1),
                Module.Fields["FK32020"].FieldEdit(1),
                Module.Fields["FK32021"].FieldEdit(1),
                Module.Fields["FK32022"].FieldEdit(1));
        }
    }
}
