/*
 * Runs edit 17 06 05 by passing the message sink and FK11819 to the fiscal-year implementation
 * from DAD_EditMethodFactory. FK11819 is also among the fields forwarded by edits 17 00 51, 17 01
 * 05a and 17 01 05b.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    // 17 06 05 - Other Blood 
    public class DAD_OtherBlood_17_06_05 : cEdit
    {
        public DAD_OtherBlood_17_06_05(IModule module, bool externalOccurrence)
            : base(module, "17 06 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OtherBlood_17_06_05(
                messages,
                Module.Fields["FK11819"].FieldEdit(1)
            );
        }
    }
}
