/*
 * Runs edit "16 13 05" by passing occurrenceNumber and FieldEdits() of FK11716 to the rule object
 * for the record's FiscalYear. A null from the factory skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField13_16_13_05 : cEdit
    {
        public DAD_ProjectField13_16_13_05(IModule module, bool externalOccurrence) : base(module, "16 13 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField13_16_13_05(messages, occurrenceNumber, Module.Fields["FK11716"].FieldEdits());
        }
    }
}
