/*
 * Rule for key FK101860. It resolves the state methods from the record's fiscal year and includes
 * the result of their FinanceManage check on the whole module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_FinanceManage : cState
{
    public VALREFEN_FinanceManage(IModule module, bool externalOccurrence = false)
      : base(module, "FK101860", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      stateResults.Include(stateMethodsBase?.VALREFEN_FinanceManage(Module));
    }
}
