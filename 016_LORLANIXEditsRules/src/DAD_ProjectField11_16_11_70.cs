/*
 * Runs edit "16 11 70" by passing occurrenceNumber and FieldEdits() of FK11714 and FK11703, in
 * that order, to the year-specific rule object. A null from the factory skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField11_16_11_70 : cEdit
    {
        public DAD_ProjectField11_16_11_70(IModule module, bool externalOccurrence) : base(module, "16 11 70", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField11_16_11_70(messages, occurrenceNumber, Module.Fields["FK11714"].FieldEdits(), Module.Fields["FK11703"].FieldEdits());
        }
    }
}
