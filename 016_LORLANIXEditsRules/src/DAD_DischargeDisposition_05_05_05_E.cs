/*
 * Edit 05 05 05E pairs one value, FieldEdit(1) of FK10405, with FieldEdits() of FK11104 and passes
 * both to the fiscal-year rule method. The occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DischargeDisposition_05_05_05_E : cEdit
    {
        public DAD_DischargeDisposition_05_05_05_E(IModule module, bool externalOccurrence)
            : base(module, "05 05 05E", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DischargeDisposition_05_05_05_E(
                    messages,
                    Module.Fields["FK10405"].FieldEdit(1),
                    Module.Fields["FK11104"].FieldEdits());
        }
    }
}
