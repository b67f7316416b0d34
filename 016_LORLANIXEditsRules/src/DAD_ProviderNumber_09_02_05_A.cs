/*
 * Runs a provider-number edit on FK11004. It hands the messages, the occurrence number and every
 * FK11004 field edit to the edit methods for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProviderNumber_09_02_05_A : cEdit
    {
        public DAD_ProviderNumber_09_02_05_A(IModule module, bool externalOccurrence) : base(module, "09 02 06a", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The call is skipped when Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderNumber_09_02_05_A(messages,
        occurrenceNumber,
        Module.Fields["FK11004"].FieldEdits()
        );
        }
    }
}
