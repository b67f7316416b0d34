/*
 * Edit 03 28 05 passes FieldEdit(1) of FK10119 to Height_03_28_05 of the rule set chosen by fiscal
 * year. It skips the check when the factory returns null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_Height_03_28_05 : cEdit
    {
        public DAD_Height_03_28_05(IModule module, bool externalOccurrence)
            : base(module, "03 28 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Height_03_28_05(
                    messages,
                    Module.Fields["FK10119"].FieldEdit(1));
        }
    }
}
