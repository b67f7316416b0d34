/*
 * Adds the result of the fiscal year's parameterless IndigenousIdentity rule to the results
 * collector.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_IndigenousIdentityState : cState
  {
    public NACRS_IndigenousIdentityState(IModule module, bool externalOccurrence) : base(module, "FK30124", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      // occurrenceNumber is not used; when the factory returns null, Include is handed a null
      // result.
      IStateResult StateResult = NACRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_IndigenousIdentity();
      stateResults.Include(StateResult);
    }
  }
}
