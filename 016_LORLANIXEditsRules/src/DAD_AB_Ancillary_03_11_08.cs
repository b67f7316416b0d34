/*
 * Runs the ancillary check coded "03 11 08 AB" by passing the record's fiscal year to
 * DAD_EditMethodFactory and calling AB_Ancillary_03_11_08 on the rule set it returns. The check
 * receives FK10014 and the nine fields FK10211 through FK10219, each read with FieldEdit(1), and
 * reports into the supplied messages.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_AB_Ancillary_03_11_08
    /// </summary>
    public class DAD_AB_Ancillary_03_11_08 : cEdit
    {
        /// <summary>
        /// DAD_AB_Ancillary_03_11_08
        /// </summary>
        public DAD_AB_Ancillary_03_11_08(IModule module, bool externalOccurrence)
            : base(module, "03 11 08 AB", externalOccurrence)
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

            // If the factory returns null for this fiscal year, the ?. skips both the call and its
            // whole argument list, so no field is read and no message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_Ancillary_03_11_08(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10211"].FieldEdit(1),
                Module.Fields["FK10212"].FieldEdit(1),
                Module.Fields["FK10213"].FieldEdit(1),
                Module.Fields["FK10214"].FieldEdit(1),
                Module.Fields["FK10215"].FieldEdit(1),
                Module.Fields["FK10216"].FieldEdit(1),
                Module.Fields["FK10217"].FieldEdit(1),
                Module.Fields["FK10218"].FieldEdit(1),
                Module.Fields["FK10219"].FieldEdit(1)
            );
        }
    }
}
