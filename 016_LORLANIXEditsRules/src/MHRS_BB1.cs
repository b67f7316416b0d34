/*
 * Builds the BB1 state: it picks the state methods for the record's fiscal year and adds their
 * sex-at-birth result for this module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_BB1 : cState
    {
        public MHRS_BB1(IModule module, bool externalOccurrence) : base(module, "FK300302", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase mHRS_StateMethods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If the factory has no methods for that fiscal year, Include receives null.
            stateResults.Include(mHRS_StateMethods?.MHRS_BB1a_SexAtBirth(Module.ModuleElement.ModuleID));

        }
    }
}
