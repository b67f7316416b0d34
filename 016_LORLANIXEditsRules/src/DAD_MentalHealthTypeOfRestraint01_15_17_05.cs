/*
 * Runs edit 15 17 05-01 by passing the messages, the record's MentalHealthFlag setting, the
 * FK10903 edit set and the FK11616 entry at index 1 to the rule object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthTypeOfRestraint01_15_17_05 : cEdit
    {
        public DAD_MentalHealthTypeOfRestraint01_15_17_05(IModule module, bool externalOccurrence)
                    : base(module, "15 17 05-01", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number is ignored here, and a null from Create skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthTypeOfRestraint01_15_17_05(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthFlag],
                Module.Fields["FK10903"].FieldEdits(),
                Module.Fields["FK11616"].FieldEdit(1)
                );
        }
    }
}
