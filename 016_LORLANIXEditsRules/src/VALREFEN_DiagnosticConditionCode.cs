/*
 * Rule for key FK101506 that hands the module ID and the occurrence number to the fiscal-year
 * state methods and includes the result they return.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_DiagnosticConditionCode : cState
{
    public VALREFEN_DiagnosticConditionCode(IModule module, bool externalOccurrence)
      : base(module, "FK101506", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // A null from the factory makes Include receive null rather than a result.
        stateResults.Include(stateMethodsBase?.VALREFEN_DiagnosticConditionCode(Module.ModuleElement.ModuleID, occurrenceNumber));
    }
}
