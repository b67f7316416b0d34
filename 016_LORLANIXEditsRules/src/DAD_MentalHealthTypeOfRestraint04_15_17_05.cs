/*
 * Runs edit 15 17 05-04 by handing the messages, the MentalHealthFlag setting, the FK10903 edit
 * set and the FK11622 entry at index 1 to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthTypeOfRestraint04_15_17_05 : cEdit
    {
        public DAD_MentalHealthTypeOfRestraint04_15_17_05(IModule module, bool externalOccurrence)
             : base(module, "15 17 05-04", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number is not used, and a null from Create leaves the edit without
            // effect.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthTypeOfRestraint04_15_17_05(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthFlag],
                Module.Fields["FK10903"].FieldEdits(),
                Module.Fields["FK11622"].FieldEdit(1)
                );
        }
    }
}
