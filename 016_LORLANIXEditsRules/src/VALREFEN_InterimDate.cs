/*
 * Runs the InterimDate edit by passing the whole module to state methods chosen for the record's
 * fiscal year and adding their outcome to the caller's state results.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_InterimDate : cState
    {
        //TRIGGER FK = FK100926

        public VALREFEN_InterimDate(IModule module, bool externalOccurrence) : base(module, FieldKeysVALREFEN.InterimDate, externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Delegate to the factory-created state methods class.
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The fiscal year is read on every call, not cached; a null factory result sends null
            // to Include.
            stateResults.Include(stateMethods?.VALREFEN_InterimDate(Module));
        }
    }
}
