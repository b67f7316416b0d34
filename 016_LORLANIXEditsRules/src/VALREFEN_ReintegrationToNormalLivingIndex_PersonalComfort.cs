/*
 * Rule for key FK101911 in the ReintegrationToNormalLivingIndex group. It includes the result of
 * the PersonalComfort check on the module by the state methods chosen for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_ReintegrationToNormalLivingIndex_PersonalComfort : cState
{
    public VALREFEN_ReintegrationToNormalLivingIndex_PersonalComfort(IModule module, bool externalOccurrence = false)
      : base(module, "FK101911", externalOccurrence)
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      stateResults.Include(stateMethodsBase?.VALREFEN_ReintegrationToNormalLivingIndex_PersonalComfort(Module));
    }
}
