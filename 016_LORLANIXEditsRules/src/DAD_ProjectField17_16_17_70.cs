/*
 * Runs edit "16 17 70" by passing occurrenceNumber and FieldEdits() of ten fields to the
 * year-specific rule object. FK11720 comes first, then FK11703, FK11719, and FK11723 through
 * FK11729.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField17_16_17_70 : cEdit
    {
        public DAD_ProjectField17_16_17_70(IModule module, bool externalOccurrence) : base(module, "16 17 70", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Each field key binds to a rule parameter by position, so the order must match the
            // method signature; a null from Create skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField17_16_17_70(messages, occurrenceNumber, Module.Fields["FK11720"].FieldEdits(), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11719"].FieldEdits(), Module.Fields["FK11723"].FieldEdits(), Module.Fields["FK11724"].FieldEdits(), Module.Fields["FK11725"].FieldEdits(), Module.Fields["FK11726"].FieldEdits(), Module.Fields["FK11727"].FieldEdits(), Module.Fields["FK11728"].FieldEdits(), Module.Fields["FK11729"].FieldEdits());
        }
    }
}
