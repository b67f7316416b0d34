/*
 * Runs edit "03 22 08 AB". It hands FK10014 and the six fields FK10222 through FK10227, each read
 * with FieldEdit(1), to AB_Ancillary_03_22_08 on the rule set DAD_EditMethodFactory returns for
 * the record's fiscal year, and any findings go into messages.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_AB_Ancillary_03_22_08
    /// </summary>
    public class DAD_AB_Ancillary_03_22_08 : cEdit
    {
        /// <summary>
        /// DAD_AB_Ancillary_03_22_08
        /// </summary>
        public DAD_AB_Ancillary_03_22_08(IModule module, bool externalOccurrence)
            : base(module, "03 22 08 AB", externalOccurrence)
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

            // The seven field values are positional, so reordering them would feed each one to the
            // wrong parameter. With no rule set for the year, nothing runs.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_Ancillary_03_22_08(messages,
                Module.Fields["FK10014"].FieldEdit(1),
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
