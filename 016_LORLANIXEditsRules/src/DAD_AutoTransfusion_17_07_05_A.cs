/*
 * Runs edit 17 07 05a through the fiscal-year implementation from DAD_EditMethodFactory, passing
 * FK11823, FK11802 and FK10014. The fields bind by position, so their order must match the
 * parameters of AutoTransfusion_17_07_05_A.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_AutoTransfusion_17_07_05_A : cEdit
    {
        public DAD_AutoTransfusion_17_07_05_A(IModule module, bool externalOccurrence)
            : base(module, "17 07 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AutoTransfusion_17_07_05_A(
                messages,
                Module.Fields["FK11823"].FieldEdit(1),
                Module.Fields["FK11802"].FieldEdit(1),
                Module.Fields["FK10014"].FieldEdit(1)
            );
        }
    }
}
