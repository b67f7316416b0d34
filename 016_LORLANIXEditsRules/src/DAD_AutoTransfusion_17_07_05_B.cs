/*
 * Runs edit 17 07 05b, the companion of 17 07 05a. It passes FK11823 and FK11802 but not FK10014
 * to the fiscal-year implementation, and it does nothing when the factory returns null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_AutoTransfusion_17_07_05_B : cEdit
    {
        public DAD_AutoTransfusion_17_07_05_B(IModule module, bool externalOccurrence)
            : base(module, "17 07 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AutoTransfusion_17_07_05_B(
                messages,
                Module.Fields["FK11823"].FieldEdit(1),
                Module.Fields["FK11802"].FieldEdit(1)
            );
        }
    }
}
