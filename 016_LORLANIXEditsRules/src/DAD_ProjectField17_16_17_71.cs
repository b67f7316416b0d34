/*
 * Runs edit "16 17 71" by passing occurrenceNumber and FieldEdits() of twelve fields to the rule
 * object for the record's FiscalYear. These are FK11720, FK11703, FK11704, FK11705, FK11723
 * through FK11729, and FK11304.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField17_16_17_71 : cEdit
    {
        public DAD_ProjectField17_16_17_71(IModule module, bool externalOccurrence) : base(module, "16 17 71", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When ExternalOccurrence is set, 0 replaces the caller's occurrenceNumber before the
            // call; for example, 2 becomes 0. The caller's value reaches the rule only when the
            // flag is clear.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField17_16_17_71(messages, occurrenceNumber, Module.Fields["FK11720"].FieldEdits(), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11704"].FieldEdits(), Module.Fields["FK11705"].FieldEdits(), Module.Fields["FK11723"].FieldEdits(), Module.Fields["FK11724"].FieldEdits(), Module.Fields["FK11725"].FieldEdits(), Module.Fields["FK11726"].FieldEdits(), Module.Fields["FK11727"].FieldEdits(), Module.Fields["FK11728"].FieldEdits(), Module.Fields["FK11729"].FieldEdits(), Module.Fields["FK11304"].FieldEdits());
        }
    }
}
