/*
 * Runs edit 09 01 05b. It hands the messages, the occurrence number and every FK11003 and FK11004
 * field edit to the edit methods for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProviderType_09_01_05_B : cEdit
    {
        public DAD_ProviderType_09_01_05_B(IModule module, bool externalOccurrence) : base(module, "09 01 05b", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11003 comes before FK11004 in the argument order. A null factory result skips the
            // call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_09_01_05_B(messages,
        occurrenceNumber,
        Module.Fields["FK11003"].FieldEdits(),
        Module.Fields["FK11004"].FieldEdits()
        );
        }
    }
}
