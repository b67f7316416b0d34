/*
 * Runs edit "07 01 08 NB" by passing FK10014, the record's DAD setting and FK10903 to
 * NB_MainPatientService_07_01_08 on the rule set that DAD_EditMethodFactory returns for the fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NB_MainPatientService_07_01_08
    /// </summary>
    public class DAD_NB_MainPatientService_07_01_08 : cEdit
    {
        /// <summary>
        /// DAD_NB_MainPatientService_07_01_08
        /// </summary>
        public DAD_NB_MainPatientService_07_01_08(IModule module, bool externalOccurrence)
            : base(module, "07 01 08 NB", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The DAD value comes from the record element's settings. A null rule set skips the
            // call and every argument read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NB_MainPatientService_07_01_08(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.DAD],
                Module.Fields["FK10903"].FieldEdit(1)
            );
        }
    }
}
