/*
 * Checks field FK30604 one occurrence at a time. It passes the institution submit level, the first
 * entry of FK30409 and every value of FK30605, and the fiscal-year rule set adds its results to
 * stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProviderNumberState : cState
    {
        #region Constructors 

        public NACRS_ProviderNumberState(IModule module, bool externalOccurrence) : base(module, "FK30604", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The occurrence number is passed as given, with no reset to 0 for external
            // occurrences.
            NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ProviderNumber(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionSubmitLevel], Module.Fields["FK30409"].FieldEdit(1), Module.Fields["FK30605"].FieldEdits());
        }

        #endregion 
    }
}
