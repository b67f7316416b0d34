/*
 * Adds the result of the fiscal year's parameterless RacializedGroups rule to the results
 * collector.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_RacializedGroupsState : cState
  {
    public NACRS_RacializedGroupsState(IModule module, bool externalOccurrence) : base(module, "FK30125", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      // occurrenceNumber is not used; when the factory returns null, Include is handed a null
      // result.
      IStateResult StateResult = NACRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_RacializedGroups();
      stateResults.Include(StateResult);
    }
  }
}
