/*
 * Runs edit "16 16 71" by passing occurrenceNumber and FieldEdits() of FK11719, FK11703, FK11704,
 * FK11705 and FK11309 to the rule object for the record's FiscalYear.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField16_16_16_71 : cEdit
    {
        public DAD_ProjectField16_16_16_71(IModule module, bool externalOccurrence) : base(module, "16 16 71", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the inherited ExternalOccurrence flag is set, the rule method receives 0
            // instead of the caller's number; for example, a call with occurrenceNumber 3 passes
            // 0.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField16_16_16_71(messages, occurrenceNumber, Module.Fields["FK11719"].FieldEdits(), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11704"].FieldEdits(), Module.Fields["FK11705"].FieldEdits(), Module.Fields["FK11309"].FieldEdits());
        }
    }
}
