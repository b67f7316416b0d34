/*
 * Validates a single field by asking the fiscal-year factory for the rule set and adding the
 * home-care-at-discharge rule's result.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using System.Data.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_HomeCareScheduledAtDischarge: cState
    {
        public IRRS_LTC_HomeCareScheduledAtDischarge(IModule module, bool externalOccurrence) : base(module, "FK703404", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The factory is called again on every Validate, and a null from it turns into a null
            // argument to Include.
            stateResults.Include(stateMethods?.IRRS_LTC_iT4_HomeCareScheduledAtDischarge(Module));
        }
    }
}
