/*
 * Validates the health insurance expiry date using the fiscal-year rule set, adding the returned
 * outcome to the shared results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_HealthInsuranceExpiryDate : cState
    {
        public MADE_DAD_HealthInsuranceExpiryDate(IModule module, bool externalOccurrence)
            : base(module, "FK10709", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);            
            // Unlike the pregnancy rules, it reads no FK10903 edits, only the single edits of
            // FK10107 and FK10108; both MADE_DAD_HCNProvince_States and
            // MADE_DAD_ResponsiblePayment_States include it.
            stateResults
                .Include(stateMethods?.MADE_HealthInsuranceExpiryDate(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10107"].FieldEdit(), Module.Fields["FK10108"].FieldEdit()));
        }
    }
}
