/*
 * Runs edit "15 03 05 ON" with two record settings, Reference_Year and dad_crmha_pilot, and the
 * single FK11603 field. The checker is picked by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_MentalHealthAdmissionMethod_15_03_05 : cEdit
    {
        /// <summary>
        /// The edit code "15 03 05 ON" is handed to cEdit together with the module and the external
        /// flag.
        /// </summary>
        public DAD_ON_MentalHealthAdmissionMethod_15_03_05(IModule module, bool externalOccurrence)
        : base(module, "15 03 05 ON", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Both record settings are read through the RecordElement indexer with
            // eRecordSettingKey values. No occurrence number is forwarded.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ON_MentalHealthAdmissionMethod_15_03_05(messages
                    , Module.ModuleElement.RecordElement[eRecordSettingKey.Reference_Year]
                    , Module.ModuleElement.RecordElement[eRecordSettingKey.dad_crmha_pilot]
                    , Module.Fields["FK11603"].FieldEdit()
                    );
        }

    }
}
