/*
 * Runs edit "16 17 72" by passing occurrenceNumber and FieldEdits() of thirteen fields to the
 * year-specific rule object. These are FK11720, FK11703, FK11704, FK11705, FK11719, FK11723
 * through FK11729, and FK11304.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField17_16_17_72 : cEdit
    {
        public DAD_ProjectField17_16_17_72(IModule module, bool externalOccurrence) : base(module, "16 17 72", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If ExternalOccurrence is set, the rule sees occurrence 0 whatever number was passed
            // in; a null from Create then skips the call entirely.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField17_16_17_72(messages, occurrenceNumber, Module.Fields["FK11720"].FieldEdits(), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11704"].FieldEdits(), Module.Fields["FK11705"].FieldEdits(), Module.Fields["FK11719"].FieldEdits(), Module.Fields["FK11723"].FieldEdits(), Module.Fields["FK11724"].FieldEdits(), Module.Fields["FK11725"].FieldEdits(), Module.Fields["FK11726"].FieldEdits(), Module.Fields["FK11727"].FieldEdits(), Module.Fields["FK11728"].FieldEdits(), Module.Fields["FK11729"].FieldEdits(), Module.Fields["FK11304"].FieldEdits());
        }
    }
}
