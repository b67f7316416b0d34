/*
 * Checks field FK30808 one occurrence at a time. It passes the results collection, the occurrence
 * number, the search date as year/month/day text and every FK30806 value to the fiscal-year rule
 * set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionAttributeStatusState : cState
    {
        #region Constructors 

        public NACRS_InterventionAttributeStatusState(IModule module, bool externalOccurrence) : base(module, "FK30808", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // This uses the same date format and FK30806 input as the extent and location states;
            // only the rule method differs.
            NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_InterventionAttributeStatus(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"), Module.Fields["FK30806"].FieldEdits());
        }

        #endregion 
    }
}
