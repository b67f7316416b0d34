/*
 * Checks field FK30706 one occurrence at a time by passing the results collection, the occurrence
 * number and every FK30704 value to the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemClusterState : cState
    {
        #region Constructors 

        public NACRS_ProblemClusterState(IModule module, bool externalOccurrence) : base(module, "FK30706", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // If Create returns null, nothing runs and stateResults is left unchanged.
            NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ProblemCluster(stateResults, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }

        #endregion 
    }
}
