/*
 * Checks field FK30809 one occurrence at a time. It passes the results collection, the occurrence
 * number, the formatted search date and every FK30806 value to the fiscal-year rule set, which
 * adds its own results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionAttributeLocationState : cState
    {
        #region Constructors 

        public NACRS_InterventionAttributeLocationState(IModule module, bool externalOccurrence) : base(module, "FK30809", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // If no rule set exists for the fiscal year, nothing is called and stateResults is
            // left unchanged.
            NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_InterventionAttributeLocation(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"), Module.Fields["FK30806"].FieldEdits());
        }

        #endregion 
    }
}
