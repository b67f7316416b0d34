/*
 * Runs edit "16 07 05" by passing occurrenceNumber and FieldEdits() of FK11710 to the rule object
 * for the record's FiscalYear. A null from the factory skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField7_16_07_05 : cEdit
    {
        public DAD_ProjectField7_16_07_05(IModule module, bool externalOccurrence) : base(module, "16 07 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField7_16_07_05(messages, occurrenceNumber, Module.Fields["FK11710"].FieldEdits());
        }
    }
}
