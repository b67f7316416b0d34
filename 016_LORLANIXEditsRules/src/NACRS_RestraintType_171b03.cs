/*
 * Runs edit 171b03 by passing the last result, the BirthDate setting and the four fields FK32015
 * through FK32018 to the edit method chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintType_171b03 : cEdit
    {
        public NACRS_RestraintType_171b03(IModule module, bool externalOccurrence) : base(module, "171b03", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The fields are positional and ascend from FK32015 to FK32018, which spans the inputs
            // of edits 171a and 171b. Nothing runs if the factory returns null.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RestraintType_171b03(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK32015"].FieldEdit(1), 
                Module.Fields["FK32016"].FieldEdit(1), 
                Module.Fields["FK32017"].FieldEdit(1), 
                Module.Fields["FK32018"].FieldEdit(1));
        }
    }
}
