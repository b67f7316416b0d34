/*
 * Runs edit 17 03 05 on FK11807. The single-field blood edits 17 02 to 17 06 use fields four
 * apart, starting at FK11803. For example, 17 04 gives 11803 plus 2 times 4, which is 11811.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_Platelets_17_03_05 : cEdit
    {
        public DAD_Platelets_17_03_05(IModule module, bool externalOccurrence)
            : base(module, "17 03 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Platelets_17_03_05(
                messages,
                Module.Fields["FK11807"].FieldEdit(1)
            );
        }
    }
}
