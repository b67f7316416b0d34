/*
 * Runs Nova Scotia ancillary edit 03 11 08 by passing two field values to the method set chosen
 * for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_Ancillary_03_11_08 : cEdit
    {
        public DAD_NS_Ancillary_03_11_08(IModule module, bool externalOccurrence)
                : base (module, "03 11 08 NS", externalOccurrence)  
        { }

        /// <summary>
        /// FK10014 goes first and FK10211 second; if the factory returns null for the fiscal year,
        /// nothing runs and no message is added.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_Ancillary_03_11_08(
                           messages,
                           Module.Fields["FK10014"].FieldEdit(1),
                           Module.Fields["FK10211"].FieldEdit(1));
    }
}
