/*
 * Rule for key FK101862. The fiscal year picks the state methods, whose HealthStatRespondent check
 * reads the module and returns a result that is added through Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_HealthStatRespondent : cState
{
    public VALREFEN_HealthStatRespondent(IModule module, bool externalOccurrence = false)
      : base(module, "FK101862", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      stateResults.Include(stateMethodsBase?.VALREFEN_HealthStatRespondent(Module));
    }
}
