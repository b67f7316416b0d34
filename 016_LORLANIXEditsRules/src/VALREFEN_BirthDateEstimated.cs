/*
 * Runs the BirthDateEstimated edit for a VALREFEN module; state methods chosen by the record's
 * fiscal year receive the module's ID and their outcome is merged into the caller's results.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_BirthDateEstimated : cState
    {
        //TRIGGER FK = FK100209

        public VALREFEN_BirthDateEstimated(IModule module, bool externalOccurrence) : base(module, FieldKeysVALREFEN.BirthDateEstimated, externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Delegate to the factory-created state methods class.
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The fiscal year is read on every call rather than cached; if the factory returns
            // null, null is passed to Include.
            stateResults.Include(stateMethods?.VALREFEN_BirthDateEstimated(Module.ModuleElement.ModuleID));
        }
    }
}
