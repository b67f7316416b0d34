/*
 * Runs edit 15 17 05-03 by passing the messages, the record's MentalHealthFlag setting, the
 * FK10903 edit set and the FK11620 entry at index 1 to the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthTypeOfRestraint03_15_17_05 : cEdit
    {
        public DAD_MentalHealthTypeOfRestraint03_15_17_05(IModule module, bool externalOccurrence)
                    : base(module, "15 17 05-03", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null, ?. skips the call and the lookups.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthTypeOfRestraint03_15_17_05(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthFlag],
                Module.Fields["FK10903"].FieldEdits(),
                Module.Fields["FK11620"].FieldEdit(1)
                );
        }
    }
}
