/*
 * State rule that decides whether FK2040305 can be edited. It starts disabled and becomes enabled
 * when the record is new or when FK2040305's system value parses to 0; the fiscal-year state
 * methods then wrap that choice in a result.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class VOL_CurrentLocation : cState
    {
        public VOL_CurrentLocation(IModule module, bool externalOccurrence)
            : base(module, "FK2040303", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var options = eFieldEnabled.Disable;
            VOL_StateMethodsBase stateMethods = VOL_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Either condition is enough. For example, an existing record whose FK2040305 value
            // parses to 12 stays disabled.
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.New || cCommonMethods.ParseLong(Module.Fields["FK2040305"].FieldEdit(1).SystemValue) == 0)
                options = eFieldEnabled.Enable;

            stateResults.Include(stateMethods?.VOL_CurrentLocation(options));
        }
    }

    public class VOL_CurrentLocation_States : cStates
    {
        public VOL_CurrentLocation_States(IModule module)
        {
            Include(new VOL_CurrentLocation(module, false));
        }
    }
}
