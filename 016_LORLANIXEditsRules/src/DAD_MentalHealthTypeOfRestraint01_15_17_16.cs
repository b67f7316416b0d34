/*
 * Runs edit 15 17 16:01 with the same inputs as 15 17 05-01: the MentalHealthFlag setting, the
 * FK10903 edits and the FK11616 entry at index 1, sent to the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthTypeOfRestraint01_15_17_16 : cEdit
    {
        public DAD_MentalHealthTypeOfRestraint01_15_17_16(IModule module, bool externalOccurrence)
                    : base(module, "15 17 16:01", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null, the flag and the fields are not read and no rule runs.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthTypeOfRestraint01_15_17_16(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthFlag],
                Module.Fields["FK10903"].FieldEdits(),
                Module.Fields["FK11616"].FieldEdit(1)
                );
        }
    }
}
