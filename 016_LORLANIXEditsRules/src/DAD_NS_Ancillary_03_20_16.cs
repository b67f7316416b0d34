/*
 * Runs Nova Scotia ancillary edit 03 20 16 with four field values, FK10014 and FK10220 to FK10222,
 * on the method set for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_Ancillary_03_20_16 : cEdit
    {
        public DAD_NS_Ancillary_03_20_16(IModule module, bool externalOccurrence)
                : base (module, "03 20 16 NS", externalOccurrence)  
        { }

        /// <summary>
        /// The three ancillary fields go in ascending key order after FK10014; reordering them
        /// would mismatch the method's parameters, and a null from Create skips everything.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_Ancillary_03_20_16(
                           messages,
                           Module.Fields["FK10014"].FieldEdit(1),
                           Module.Fields["FK10220"].FieldEdit(1),
                           Module.Fields["FK10221"].FieldEdit(1),
                           Module.Fields["FK10222"].FieldEdit(1));
    }
}
