/*
 * Runs edit 171c03 by passing the last result, the BirthDate setting and the four fields FK32017
 * through FK32020 to the edit method chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintType_171c03 : cEdit
    {
        public NACRS_RestraintType_171c03(IModule module, bool externalOccurrence) : base(module, "171c03", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The positional field order ascends from FK32017 to FK32020, covering the inputs of
            // edits 171b and 171c. The call is skipped if Create returns null.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RestraintType_171c03(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK32017"].FieldEdit(1),
                Module.Fields["FK32018"].FieldEdit(1),
                Module.Fields["FK32019"].FieldEdit(1),
                Module.Fields["FK32020"].FieldEdit(1));
        }
    }
}
