/*
 * Runs edit "03 21 05 AB". The record's fiscal year picks a rule set from DAD_EditMethodFactory,
 * and AB_Ancillary_03_21_05 receives FK10014, the record's DAD setting and FK10221, reporting into
 * messages.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_AB_Ancillary_03_21_05
    /// </summary>
    public class DAD_AB_Ancillary_03_21_05 : cEdit
    {
        /// <summary>
        /// DAD_AB_Ancillary_03_21_05
        /// </summary>
        public DAD_AB_Ancillary_03_21_05(IModule module, bool externalOccurrence)
            : base(module, "03 21 05 AB", externalOccurrence)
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

            // The DAD value comes from the record element's settings, not from a module field. If
            // no rule set exists for the year, none of these three values is evaluated.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_Ancillary_03_21_05(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.DAD],
                Module.Fields["FK10221"].FieldEdit(1)
            );
        }
    }
}
