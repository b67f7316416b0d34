/*
 * Runs a provider-number edit on FK11004. It passes the messages, the occurrence number and the
 * full FK11004 edit list to the fiscal-year edit methods from DAD_EditMethodFactory.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProviderNumber_09_02_05_B : cEdit
    {
        public DAD_ProviderNumber_09_02_05_B(IModule module, bool externalOccurrence) : base(module, "09 02 06b", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result adds no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderNumber_09_02_05_B(messages,
        occurrenceNumber,
        Module.Fields["FK11004"].FieldEdits()
        );
        }
    }
}
