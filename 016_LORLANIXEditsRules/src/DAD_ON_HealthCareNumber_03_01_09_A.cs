/*
 * Runs edit "03 01 09a ON" using the record's Reference_Year setting and four single fields. The
 * checker is chosen by fiscal year, and the occurrence number is ignored.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_HealthCareNumber_03_01_09_A : cEdit
    {
        /// <summary>
        /// The "03 01 09a ON" code pairs this class with the "b" variant, which takes a smaller set
        /// of fields.
        /// </summary>
        public DAD_ON_HealthCareNumber_03_01_09_A(IModule module, bool externalOccurrence = false)
        : base(module, "03 01 09a ON", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Reference_Year comes from the record settings, while the fiscal year only selects
            // the checker. Both values are read from RecordElement on every call.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ON_HealthCareNumber_03_01_09_A(messages
                    , Module.ModuleElement.RecordElement[eRecordSettingKey.Reference_Year]
                    , Module.Fields["FK10102"].FieldEdit()
                    , Module.Fields["FK10103"].FieldEdit()
                    , Module.Fields["FK10107"].FieldEdit()
                    , Module.Fields["FK10306"].FieldEdit()
                    );
        }

    }
}
