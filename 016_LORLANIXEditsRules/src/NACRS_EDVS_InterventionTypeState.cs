/*
 * Validates the EDVS intervention type by passing the edits of field FK32564 to the rule object
 * for the record's fiscal year; no case key is involved.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_EDVS_InterventionTypeState : cState
  {
    public NACRS_EDVS_InterventionTypeState(IModule module, bool externalOccurrence) : base(module, "FK32564", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      // Built as external, the state validates at occurrence 0.
      if (ExternalOccurrence)
      {
        occurrenceNumber = 0;
      }
      // If the factory returns null, the null-conditional call skips validation.
      NACRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
          .NACRS_EDVS_InterventionType(stateResults, occurrenceNumber, this.Module.Fields["FK32564"].FieldEdits());
    }
  }
}
