/*
 * Checks field FK30603 one occurrence at a time. It passes the province, the institution submit
 * level, the first FK30409 entry and every FK30605 value to the fiscal-year rule set, which writes
 * its own results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProviderTypeState : cState
    {
        #region Constructors 

        public NACRS_ProviderTypeState(IModule module, bool externalOccurrence) : base(module, "FK30603", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // External occurrences are checked as occurrence 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Provider type and provider service read each other's keys: this state reads FK30605,
            // and the service state reads FK30603.
            NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ProviderType(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince], Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionSubmitLevel], Module.Fields["FK30409"].FieldEdit(1), Module.Fields["FK30605"].FieldEdits());
        }

        #endregion 
    }
}
