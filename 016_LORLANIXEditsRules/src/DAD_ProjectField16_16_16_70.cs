/*
 * Runs edit "16 16 70" by passing occurrenceNumber and FieldEdits() of FK11719 and FK11703, in
 * that order, to the year-specific rule object. The check is skipped when none exists.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField16_16_16_70 : cEdit
    {
        public DAD_ProjectField16_16_16_70(IModule module, bool externalOccurrence) : base(module, "16 16 70", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField16_16_16_70(messages, occurrenceNumber, Module.Fields["FK11719"].FieldEdits(), Module.Fields["FK11703"].FieldEdits());
        }
    }
}
