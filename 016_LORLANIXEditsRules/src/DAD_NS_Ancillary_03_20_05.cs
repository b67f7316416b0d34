/*
 * Runs Nova Scotia ancillary edit 03 20 05 by handing two field values to the method set for the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class DAD_NS_Ancillary_03_20_05 : cEdit
    {
        public DAD_NS_Ancillary_03_20_05(IModule module, bool externalOccurrence)
                : base (module, "03 20 05 NS", externalOccurrence)  
        { }

        /// <summary>
        /// Only FK10220 is passed besides FK10014; a null from Create leaves the edit silent, with
        /// no message and no field lookups.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_Ancillary_03_20_05(
                           messages,
                           Module.Fields["FK10014"].FieldEdit(1),
                           Module.Fields["FK10220"].FieldEdit(1));
    }
}
