/*
 * Runs edit 17 01 05b on seven fields: FK11802, FK11803, FK11807, FK11811, FK11815, FK11819 and
 * FK10014. This is the list from 17 01 05a without the nine fields from FK11824 to FK11856.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    // 17 01 05b - Transfusion Indicator
    public class DAD_TransfusionIndicator_17_01_05_B : cEdit
    {
        /// <summary>
        /// Unlike 17 01 05a, this constructor gives externalOccurrence no default, so callers must
        /// supply it.
        /// </summary>
        public DAD_TransfusionIndicator_17_01_05_B(IModule module, bool externalOccurrence)
            : base(module, "17 01 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransfusionIndicator_17_01_05_B(
                messages,
                Module.Fields["FK11802"].FieldEdit(1),
                Module.Fields["FK11803"].FieldEdit(1),
                Module.Fields["FK11807"].FieldEdit(1),
                Module.Fields["FK11811"].FieldEdit(1),
                Module.Fields["FK11815"].FieldEdit(1),
                Module.Fields["FK11819"].FieldEdit(1),
                Module.Fields["FK10014"].FieldEdit(1)
            );
        }
    }
}
