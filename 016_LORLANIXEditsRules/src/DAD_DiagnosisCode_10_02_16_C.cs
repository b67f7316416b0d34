/*
 * Edit 10 02 16C passes the caller's occurrence number unchanged to the rule method the fiscal
 * year selects. It sends FieldEdits() of FK11104 rather than FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_C : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_C(IModule module, bool externalOccurrence)
            : base(module, "10 02 16C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // No rule runs when the factory returns null for this fiscal year.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisCode_10_02_16_C(
                    messages,
                    occurrenceNumber,
                    Module.Fields["FK11104"].FieldEdits());
        }
    }
}
