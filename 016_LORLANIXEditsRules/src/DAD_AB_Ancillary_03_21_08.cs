/*
 * Runs edit "03 21 08 AB" with the same inputs as the 03 21 05 edit: FK10014, the record's DAD
 * setting and FK10221. It calls AB_Ancillary_03_21_08 on the rule set chosen by fiscal year
 * instead.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_AB_Ancillary_03_21_08
    /// </summary>
    public class DAD_AB_Ancillary_03_21_08 : cEdit
    {
        /// <summary>
        /// DAD_AB_Ancillary_03_21_08
        /// </summary>
        public DAD_AB_Ancillary_03_21_08(IModule module, bool externalOccurrence)
            : base(module, "03 21 08 AB", externalOccurrence)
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

            // When DAD_EditMethodFactory returns null for the fiscal year, the ?. skips the call
            // and the field and setting reads in its arguments.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_Ancillary_03_21_08(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.DAD],
                Module.Fields["FK10221"].FieldEdit(1)
            );
        }
    }
}
