/*
 * Runs edit "16 01 72" by passing occurrenceNumber and FieldEdits() of FK11704, FK11703, FK11705
 * and FK11309 to the rule object for the record's FiscalYear.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField1_16_01_72 : cEdit
    {
        public DAD_ProjectField1_16_01_72(IModule module, bool externalOccurrence) : base(module, "16 01 72", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When ExternalOccurrence is set, the rule receives occurrence 0 instead of the
            // caller's value, so a call with 4 passes 0.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField1_16_01_72(messages, occurrenceNumber, Module.Fields["FK11704"].FieldEdits(), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11705"].FieldEdits(), Module.Fields["FK11309"].FieldEdits());
        }
    }
}
