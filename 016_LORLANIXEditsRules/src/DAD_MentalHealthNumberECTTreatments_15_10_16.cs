/*
 * Runs edit 15 10 16 by handing the MentalHealthFlag setting, the FK11610 entry at index 1, and
 * the FK10903 and FK11309 edit sets, with the messages, to the fiscal-year rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MentalHealthNumberECTTreatments_15_10_16 : cEdit
    {
        public DAD_MentalHealthNumberECTTreatments_15_10_16(IModule module, bool externalOccurrence)
            : base(module, "15 10 16", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments are positional, one single entry followed by two full sets; if Create
            // returns null, ?. skips everything.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthNumberECTTreatments_15_10_16(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MentalHealthFlag],
                Module.Fields["FK11610"].FieldEdit(1),
                Module.Fields["FK10903"].FieldEdits(),
                Module.Fields["FK11309"].FieldEdits()
                );
        }
    }
}
