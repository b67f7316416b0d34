/*
 * State rule registered under FK2040303. On each validation it takes from the fiscal-year state
 * methods a result that enables FK2040303 at occurrence 1, whatever the field values are.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class VOL_PermanentLocation : cState
    {
        public VOL_PermanentLocation(IModule module, bool externalOccurrence)
            : base(module, "FK2040303", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VOL_StateMethodsBase stateMethods = VOL_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The state method takes no input, so the outcome never changes with the record.
            stateResults.Include(stateMethods?.VOL_PermanentLocation());
        }
    }

    public class VOL_PermanentLocation_States : cStates
    {
        public VOL_PermanentLocation_States(IModule module)
        {
            Include(new VOL_PermanentLocation(module, false));
        }
    }
}
