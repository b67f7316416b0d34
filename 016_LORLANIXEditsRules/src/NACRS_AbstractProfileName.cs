/*
 * Runs the abstract profile name check picked by the record's fiscal year and adds its outcome to
 * the shared results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AbstractProfileName : cState
    {
        public NACRS_AbstractProfileName(IModule module, Boolean externalOccurrence) : base(module, "FK39996", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The module's IsProfile flag is the only input, and the result goes straight into
            // Include, null when Create finds no method set for the year.
            stateResults.Include(
                NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_AbstractProfileName(Module.ModuleElement.IsProfile));
        }
    }
}
