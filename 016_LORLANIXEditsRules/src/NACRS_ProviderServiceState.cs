/*
 * Checks field FK30605 one occurrence at a time. It passes the module ID, the first entry of
 * FK30409 and every value of FK30603 to the fiscal-year rule set, which reports into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProviderServiceState : cState
    {
        #region Constructors 

        public NACRS_ProviderServiceState(IModule module, bool externalOccurrence) : base(module, "FK30605", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // An external occurrence is checked as occurrence 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ProviderService(stateResults, occurrenceNumber, Module.ModuleElement.ModuleID, Module.Fields["FK30409"].FieldEdit(1), Module.Fields["FK30603"].FieldEdits());
        }

        #endregion 
    }
}
