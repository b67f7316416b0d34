/*
 * Runs edit "03 03 16 AB" by passing FK10014, FK10105 and the record's DAD setting to
 * AB_ResidenceCode_03_03_16 on the rule set DAD_EditMethodFactory picks for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_AB_ResidenceCode_03_03_16
    /// </summary>
    public class DAD_AB_ResidenceCode_03_03_16 : cEdit
    {
        /// <summary>
        /// DAD_AB_ResidenceCode_03_03_16
        /// </summary>
        public DAD_AB_ResidenceCode_03_03_16(IModule module, bool externalOccurrence)
            : base(module, "03 03 16 AB", externalOccurrence)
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

            // The DAD setting comes last, after both field values, to follow this method's
            // parameter order. A null factory result skips the call and every read in it.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_ResidenceCode_03_03_16(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10105"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.DAD]
            );
        }
    }
}
