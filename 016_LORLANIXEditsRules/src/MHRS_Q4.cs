/*
 * Validate picks the rule handler matching the record's fiscal year, runs its Q4 GAF-score check
 * on the module ID, and includes the result in stateResults, which receives null when no handler
 * exists.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_Q4 : cState
    {
        public MHRS_Q4(IModule module, bool externalOccurrence) : base(module, "FK302230", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase mHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(mHRS_StateMethods?.MHRS_Q4_GAFScore(Module.ModuleElement.ModuleID));


        }
    }
}
