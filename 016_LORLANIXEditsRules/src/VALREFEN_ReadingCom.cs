/*
 * Rule for key FK101859 that includes the result of the ReadingCom check, which the state methods
 * chosen by the record's fiscal year compute from the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_ReadingCom : cState
{
    public VALREFEN_ReadingCom(IModule module, bool externalOccurrence = false)
      : base(module, "FK101859", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      stateResults.Include(stateMethodsBase?.VALREFEN_ReadingCom(Module));
    }
}
