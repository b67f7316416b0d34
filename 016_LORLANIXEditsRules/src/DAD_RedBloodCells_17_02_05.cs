/*
 * Runs edit 17 02 05 on FK11803 through the fiscal-year implementation from DAD_EditMethodFactory.
 * FK11803 is the first field in the FK11803 to FK11819 run used by the single-field blood edits.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_RedBloodCells_17_02_05 : cEdit
    {
        public DAD_RedBloodCells_17_02_05(IModule module, bool externalOccurrence)
            : base(module, "17 02 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RedBloodCells_17_02_05(
                messages,
                Module.Fields["FK11803"].FieldEdit(1)
            );
        }
    }
}
