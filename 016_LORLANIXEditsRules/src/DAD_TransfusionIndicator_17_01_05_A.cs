/*
 * Runs edit 17 01 05a, the widest transfusion check. It forwards sixteen fields read with
 * FieldEdit(1) to the fiscal-year implementation: the six blood fields FK11802 to FK11819, nine
 * more from FK11824 to FK11856, and FK10014.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_TransfusionIndicator_17_01_05_A : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, so this edit can be built from a module alone.
        /// </summary>
        public DAD_TransfusionIndicator_17_01_05_A(IModule module, bool externalOccurrence = false)
            : base(module, "17 01 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11836 appears after FK11848 instead of in numeric order. Arguments bind by
            // position, so this order has to match the parameters of
            // TransfusionIndicator_17_01_05_A exactly as written.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransfusionIndicator_17_01_05_A(
                messages,
                Module.Fields["FK11802"].FieldEdit(1),
                Module.Fields["FK11803"].FieldEdit(1),
                Module.Fields["FK11807"].FieldEdit(1),
                Module.Fields["FK11811"].FieldEdit(1),
                Module.Fields["FK11815"].FieldEdit(1),
                Module.Fields["FK11819"].FieldEdit(1),
                Module.Fields["FK11824"].FieldEdit(1),
                Module.Fields["FK11828"].FieldEdit(1),
                Module.Fields["FK11832"].FieldEdit(1),
                Module.Fields["FK11840"].FieldEdit(1),
                Module.Fields["FK11844"].FieldEdit(1),
                Module.Fields["FK11848"].FieldEdit(1),
                Module.Fields["FK11836"].FieldEdit(1),
                Module.Fields["FK11852"].FieldEdit(1),
                Module.Fields["FK11856"].FieldEdit(1),
                Module.Fields["FK10014"].FieldEdit(1)
            );
        }
    }
}
