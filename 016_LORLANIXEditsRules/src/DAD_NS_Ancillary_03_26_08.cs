/*
 * Runs Nova Scotia ancillary edit 03 26 08 with FK10014, FK10226 and FK10227, on the method set
 * for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_Ancillary_03_26_08 : cEdit
    {
        public DAD_NS_Ancillary_03_26_08(IModule module, bool externalOccurrence)
                : base (module, "03 26 08 NS", externalOccurrence)
        { }

        /// <summary>
        /// The two ancillary fields follow FK10014 in key order; swapping them would feed each into
        /// the other's parameter, and a null from Create skips the call.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_Ancillary_03_26_08(
                        messages, 
                        Module.Fields["FK10014"].FieldEdit(1),
                        Module.Fields["FK10226"].FieldEdit(1),
                        Module.Fields["FK10227"].FieldEdit(1));
    }
}
