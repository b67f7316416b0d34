/*
 * Runs edit "04 13 16 AB". Callers may omit the external-occurrence flag, which then defaults to
 * false. Validate passes FK10014, the record's DAD setting, FK10309 and FK10306 to
 * AB_DatePatientLeftED_04_13_16 on the fiscal year's rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_AB_DatePatientLeftED_04_13_16
    /// </summary>
    public class DAD_AB_DatePatientLeftED_04_13_16 : cEdit
    {
        /// <summary>
        /// DAD_AB_DatePatientLeftED_04_13_16
        /// </summary>
        public DAD_AB_DatePatientLeftED_04_13_16(IModule module, bool externalOccurrence = false)
            : base(module, "04 13 16 AB", externalOccurrence)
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

            // FK10309 comes before FK10306 here. The order must follow the rule method's
            // parameters, not the field numbering.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_DatePatientLeftED_04_13_16(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.DAD],
                Module.Fields["FK10309"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1)
            );
        }
    }
}
