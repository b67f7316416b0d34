/*
 * Validates the ED intervention value-set field FK32565 by passing the record's case key and that
 * field's edits to the rule object the factory picks for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_EDInterventionValueSet_State : cState
  {
    public NACRS_EDInterventionValueSet_State(IModule module, bool externalOccurrence) : base(module, "FK32565", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      // When this state was built as external, the rule runs at occurrence 0 instead of the
      // caller's number, so 3 becomes 0.
      if (ExternalOccurrence)
      {
        occurrenceNumber = 0;
      }
      NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
        .NACRS_EDInterventionValueSet(stateResults, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.CaseKey], this.Module.Fields["FK32565"].FieldEdits());
    }
  }
}
