/*
 * Runs Nova Scotia ancillary edit 03 21 06 with FK10014, FK10221 and FK10222, on the method set
 * chosen for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_Ancillary_03_21_06 : cEdit
    {
        public DAD_NS_Ancillary_03_21_06(IModule module, bool externalOccurrence)
                : base (module, "03 21 06 NS", externalOccurrence)
        { }

        /// <summary>
        /// Unlike edit 03 21 16, this one leaves FK10220 out; if Create returns null, no field is
        /// read and no message is added.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_Ancillary_03_21_06(
                           messages,
                           Module.Fields["FK10014"].FieldEdit(1),
                           Module.Fields["FK10221"].FieldEdit(1),
                           Module.Fields["FK10222"].FieldEdit(1));
    }
}
