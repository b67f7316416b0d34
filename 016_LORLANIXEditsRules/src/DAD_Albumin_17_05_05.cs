/*
 * Runs edit 17 05 05 by asking DAD_EditMethodFactory for the implementation that matches the
 * record's fiscal year and handing it the message sink and FK11815. If the factory returns null,
 * nothing is called.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_Albumin_17_05_05 : cEdit
    {
        public DAD_Albumin_17_05_05(IModule module, bool externalOccurrence)
            : base(module, "17 05 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Albumin_17_05_05(
                messages,
                Module.Fields["FK11815"].FieldEdit(1)
            );
        }
    }
}
