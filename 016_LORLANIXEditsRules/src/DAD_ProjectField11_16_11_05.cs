/*
 * Runs edit "16 11 05" by passing occurrenceNumber and FieldEdits() of FK11714 to the rule object
 * that DAD_EditMethodFactory returns for the record's FiscalYear. A null result skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField11_16_11_05 : cEdit
    {
        public DAD_ProjectField11_16_11_05(IModule module, bool externalOccurrence) : base(module, "16 11 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField11_16_11_05(messages, occurrenceNumber, Module.Fields["FK11714"].FieldEdits());
        }
    }
}
