/*
 * Runs edit "03 01 09b ON" with the record's Reference_Year and the FK10102, FK10107 and FK10306
 * fields. Unlike the "a" variant, it does not pass FK10103.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_HealthCareNumber_03_01_09_B : cEdit
    {
        /// <summary>
        /// externalOccurrence has no default here, so every caller must supply it.
        /// </summary>
        public DAD_ON_HealthCareNumber_03_01_09_B(IModule module, bool externalOccurrence)
        : base(module, "03 01 09b ON", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number is not used, and the check is skipped when Create returns
            // null.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ON_HealthCareNumber_03_01_09_B(messages
                    , Module.ModuleElement.RecordElement[eRecordSettingKey.Reference_Year]
                    , Module.Fields["FK10102"].FieldEdit()
                    , Module.Fields["FK10107"].FieldEdit()
                    , Module.Fields["FK10306"].FieldEdit()
                    );
        }

    }
}
