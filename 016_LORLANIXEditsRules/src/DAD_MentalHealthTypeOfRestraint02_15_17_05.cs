/*
 * Runs edit 15 17 05-02 by passing the messages, the record's MentalHealthFlag setting, the
 * FK10903 edit set and the FK11618 entry at index 1 to the rule object for the record's fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthTypeOfRestraint02_15_17_05 : cEdit
    {
        public DAD_MentalHealthTypeOfRestraint02_15_17_05(IModule module, bool externalOccurrence)
                    : base(module, "15 17 05-02", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null from Create makes this call a no-op.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthTypeOfRestraint02_15_17_05(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthFlag],
                Module.Fields["FK10903"].FieldEdits(),
                Module.Fields["FK11618"].FieldEdit(1)
                );
        }
    }
}
