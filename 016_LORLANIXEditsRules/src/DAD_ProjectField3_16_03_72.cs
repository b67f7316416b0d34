/*
 * Runs edit "16 03 72" by passing occurrenceNumber and FieldEdits() of twelve fields to the
 * year-specific rule object. These are FK11706, FK11703, FK11704, FK11705, FK11707 through
 * FK11713, and FK11304.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField3_16_03_72 : cEdit
    {
        public DAD_ProjectField3_16_03_72(IModule module, bool externalOccurrence) : base(module, "16 03 72", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When ExternalOccurrence is set, occurrenceNumber is replaced with 0, so the rule
            // sees 0 rather than, for example, 5. The caller's value is used only when the flag is
            // clear.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_16_03_72(messages, occurrenceNumber, Module.Fields["FK11706"].FieldEdits(), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11704"].FieldEdits(), Module.Fields["FK11705"].FieldEdits(), Module.Fields["FK11707"].FieldEdits(), Module.Fields["FK11708"].FieldEdits(), Module.Fields["FK11709"].FieldEdits(), Module.Fields["FK11710"].FieldEdits(), Module.Fields["FK11711"].FieldEdits(), Module.Fields["FK11712"].FieldEdits(), Module.Fields["FK11713"].FieldEdits(), Module.Fields["FK11304"].FieldEdits());
        }
    }
}
