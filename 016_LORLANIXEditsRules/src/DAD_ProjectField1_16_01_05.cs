/*
 * Runs edit "16 01 05" by passing occurrenceNumber and FieldEdits() of FK11704 to the rule object
 * for the record's FiscalYear. A null from DAD_EditMethodFactory skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField1_16_01_05 : cEdit
    {
        public DAD_ProjectField1_16_01_05(IModule module, bool externalOccurrence) : base(module, "16 01 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField1_16_01_05(messages, occurrenceNumber, Module.Fields["FK11704"].FieldEdits());
        }
    }
}
