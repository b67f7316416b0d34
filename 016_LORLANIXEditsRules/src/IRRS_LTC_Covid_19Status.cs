/*
 * A single-field state that does not validate the value itself. It hands validation to a rule
 * method chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using System.Data.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_Covid_19Status: cState
    {
        public IRRS_LTC_Covid_19Status(IModule module, bool externalOccurrence) : base(module, "FK703406", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If the factory returns no methods object for that year, the ?. passes null to
            // Include instead of calling the rule.
            stateResults.Include(stateMethods?.IRRS_LTC_cihiR5_Covid_19Status(Module));
        }
    }
}
