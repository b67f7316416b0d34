/*
 * Runs edit "03 20 08 NB". The record's fiscal year chooses a rule set from DAD_EditMethodFactory,
 * and NB_Ancillary_03_20_08 receives FK10014 followed by the eight fields FK10220 through FK10227,
 * all read with FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NB_Ancillary_03_20_08
    /// </summary>
    public class DAD_NB_Ancillary_03_20_08 : cEdit
    {
        /// <summary>
        /// DAD_NB_Ancillary_03_20_08
        /// </summary>
        public DAD_NB_Ancillary_03_20_08(IModule module, bool externalOccurrence)
            : base(module, "03 20 08 NB", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // These nine positional values must keep the method's parameter order. When the year
            // has no rule set, the ?. skips the call and none of them is read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NB_Ancillary_03_20_08(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10220"].FieldEdit(1),
                Module.Fields["FK10221"].FieldEdit(1),
                Module.Fields["FK10222"].FieldEdit(1),
                Module.Fields["FK10223"].FieldEdit(1),
                Module.Fields["FK10224"].FieldEdit(1),
                Module.Fields["FK10225"].FieldEdit(1),
                Module.Fields["FK10226"].FieldEdit(1),
                Module.Fields["FK10227"].FieldEdit(1)
            );
        }
    }
}
