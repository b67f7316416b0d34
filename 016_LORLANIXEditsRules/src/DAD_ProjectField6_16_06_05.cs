/*
 * Runs edit "16 06 05" by passing occurrenceNumber and FieldEdits() of FK11709 to the rule object
 * for the record's FiscalYear. Nothing runs when DAD_EditMethodFactory returns null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField6_16_06_05 : cEdit
    {
        public DAD_ProjectField6_16_06_05(IModule module, bool externalOccurrence) : base(module, "16 06 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField6_16_06_05(messages, occurrenceNumber, Module.Fields["FK11709"].FieldEdits());
        }
    }
}
