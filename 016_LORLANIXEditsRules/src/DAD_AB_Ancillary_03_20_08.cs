/*
 * Runs edit "03 20 08 AB" by asking DAD_EditMethodFactory for the fiscal year's rule set and
 * passing messages, FK10014 and FK10220, each read with FieldEdit(1), to AB_Ancillary_03_20_08.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_AB_Ancillary_03_20_08
    /// </summary>
    public class DAD_AB_Ancillary_03_20_08 : cEdit
    {
        /// <summary>
        /// DAD_AB_Ancillary_03_20_08
        /// </summary>
        public DAD_AB_Ancillary_03_20_08(IModule module, bool externalOccurrence)
            : base(module, "03 20 08 AB", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The arguments are positional, so FK10014 must stay ahead of FK10220 to match the
            // method's parameter order.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_Ancillary_03_20_08(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10220"].FieldEdit(1)
            );
        }
    }
}
