/*
 * Rule for key FK101504 whose check writes into the results object itself instead of returning a
 * value for Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_DiagnosticCode : cState
{
    public VALREFEN_DiagnosticCode(IModule module, bool externalOccurrence)
      : base(module, "FK101504", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        // Nothing runs when the factory finds no state methods for the fiscal year; the occurrence
        // number is passed on as given.
        stateMethodsBase?.VALREFEN_DiagnosticCode(stateResults, Module, occurrenceNumber);
    }
}
