/*
 * Edit 10 02 16D has the same shape as 10 02 16C: the occurrence number and FieldEdits() of
 * FK11104 go to DiagnosisCode_10_02_16_D of the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_D : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_D(IModule module, bool externalOccurrence)
            : base(module, "10 02 16D", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The argument list, including the FK11104 lookup, is evaluated only when the factory
            // returns an object.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisCode_10_02_16_D(
                    messages,
                    occurrenceNumber,
                    Module.Fields["FK11104"].FieldEdits());
        }
    }
}
