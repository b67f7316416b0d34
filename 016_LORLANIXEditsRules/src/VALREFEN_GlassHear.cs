/*
 * Rule for key FK101855 that includes the outcome of the GlassHear check, computed from the module
 * by the state methods chosen for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class VALREFEN_GlassHear : cState
{
    public VALREFEN_GlassHear(IModule module, bool externalOccurrence = false)
      : base(module, "FK101855", externalOccurrence )
    { }
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      VALREFEN_StateMethodsBase stateMethodsBase = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      stateResults.Include(stateMethodsBase?.VALREFEN_GlassHear(Module));
    }
}
