/*
 * Runs Nova Scotia ancillary edit 03 23 08 with two field values, on the method set chosen for the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_Ancillary_03_23_08 : cEdit
    {
        public DAD_NS_Ancillary_03_23_08(IModule module, bool externalOccurrence)
                : base (module, "03 23 08 NS", externalOccurrence)
        { }

        /// <summary>
        /// FK10014 comes first and FK10223 second; a null result from Create means the ?. skips the
        /// call and no message is added.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_Ancillary_03_23_08(
                           messages,
                           Module.Fields["FK10014"].FieldEdit(1),
                           Module.Fields["FK10223"].FieldEdit(1));
    }
}
