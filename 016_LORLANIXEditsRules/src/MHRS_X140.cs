/*
 * Validate picks the rule handler matching the record's fiscal year, hands it the whole module for
 * the X140 discharged-to facility number check, and includes the result in stateResults, which
 * receives null when no handler exists.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_X140 : cState
    {
        public MHRS_X140(IModule module, bool externalOccurrence)
            : base(module, "FK302110", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            MHRS_StateMethodsBase methodHandler = MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methodHandler?.MHRS_X140_DischargedToFacilityNumber(Module));

        }
    }

}
