/*
 * Rule for key FK101505. Like the rule for FK101504, it passes the results object, the module and
 * the occurrence number to the state methods, which record outcomes directly.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_DiagnosticType : cState
{
    public VALREFEN_DiagnosticType(IModule module, bool externalOccurrence)
      : base(module, "FK101505", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
        stateMethodsBase?.VALREFEN_DiagnosticType(stateResults, Module, occurrenceNumber);
    }
}
