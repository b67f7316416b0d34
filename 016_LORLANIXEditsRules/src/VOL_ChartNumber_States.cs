/*
 * Defines the state rule for field FK2040104 and the set holding it. On validation the state
 * methods for the record's fiscal year decide from FK2040104's own first-occurrence value whether
 * the field is enabled.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class VOL_ChartNumber : cState
    {
        public VOL_ChartNumber(IModule module, bool externalOccurrence)
            : base(module, "FK2040104", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VOL_StateMethodsBase stateMethods = VOL_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Occurrence 1 is read whatever occurrenceNumber is passed.
            stateResults.Include(stateMethods?.VOL_ChartNumber(Module.Fields["FK2040104"].FieldEdit(1)));
        }
    }

    public class VOL_ChartNumber_States : cStates
    {
        public VOL_ChartNumber_States(IModule module)
        {
            Include(new VOL_ChartNumber(module, false));
        }
    }
}
