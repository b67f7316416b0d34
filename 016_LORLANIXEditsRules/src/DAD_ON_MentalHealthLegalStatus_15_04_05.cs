/*
 * Runs edit "15 04 05 ON" with the same two record settings as the admission-method edit, plus the
 * single FK11604 field. The checker is chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_MentalHealthLegalStatus_15_04_05 : cEdit
    {
        /// <summary>
        /// externalOccurrence is required but only reaches the base class, because Validate never
        /// reads it.
        /// </summary>
        public DAD_ON_MentalHealthLegalStatus_15_04_05(IModule module, bool externalOccurrence)
        : base(module, "15 04 05 ON", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The dad_crmha_pilot setting is passed in alongside the field, so the checker can
            // take it into account.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ON_MentalHealthLegalStatus_15_04_05(messages
                    , Module.ModuleElement.RecordElement[eRecordSettingKey.Reference_Year]
                    , Module.ModuleElement.RecordElement[eRecordSettingKey.dad_crmha_pilot]
                    , Module.Fields["FK11604"].FieldEdit()
                    );
        }

    }
}
