/*
 * Runs Nova Scotia ancillary edit 03 21 16 by passing FK10014 and FK10220 to FK10222 to the method
 * set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_Ancillary_03_21_16 : cEdit
    {
        public DAD_NS_Ancillary_03_21_16(IModule module, bool externalOccurrence)
                : base (module, "03 21 16 NS", externalOccurrence)
        { }

        /// <summary>
        /// The arguments match those of edit 03 20 16 in number and order; only the method called
        /// on the method set differs, and a null from Create skips it.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_Ancillary_03_21_16(
                           messages,
                           Module.Fields["FK10014"].FieldEdit(1),
                           Module.Fields["FK10220"].FieldEdit(1),
                           Module.Fields["FK10221"].FieldEdit(1),
                           Module.Fields["FK10222"].FieldEdit(1));
 
    }
}
