/*
 * Rule for key FK101610 whose check takes no arguments: no module, occurrence or field values are
 * passed. The only input from this rule is which state methods the fiscal year selects.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_InterventionCode : cState
{
    public VALREFEN_InterventionCode(IModule module, bool externalOccurrence = false)
      : base(module, "FK101610", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      stateResults.Include(stateMethodsBase?.VALREFEN_InterventionCode());
    }
}
