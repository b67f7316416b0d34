/*
 * Validates the count of ED intervention technologies performed, giving the year's rule both the
 * value-set edits (FK32565) and the count edits (FK32566) with the case key, so the count can be
 * checked against the value-set entries.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_EDVS_NumberEDInterventionTechnologiesPerformedState : cState
  {
    public NACRS_EDVS_NumberEDInterventionTechnologiesPerformedState(IModule module, bool externalOccurrence) : base(module, "FK32566", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      if (ExternalOccurrence)
      {
        // External states always validate at occurrence 0, whatever number the caller passes.
        occurrenceNumber = 0;
      }
      NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
        .NACRS_EDVS_NumberEDInterventionTechnologiesPerformed( stateResults, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.CaseKey], this.Module.Fields["FK32565"].FieldEdits(), this.Module.Fields["FK32566"].FieldEdits());
    }
  }
}
