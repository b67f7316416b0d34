/*
 * Runs edit "16 11 71" with the same inputs as edit 16 11 70: occurrenceNumber, then FieldEdits()
 * of FK11714 and FK11703. These go to the part 71 rule method, which is skipped when the factory
 * returns null for the FiscalYear.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField11_16_11_71 : cEdit
    {
        public DAD_ProjectField11_16_11_71(IModule module, bool externalOccurrence) : base(module, "16 11 71", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField11_16_11_71(messages, occurrenceNumber, Module.Fields["FK11714"].FieldEdits(), Module.Fields["FK11703"].FieldEdits());
        }
    }
}
