/*
 * Validates the EDVS header by calling the fiscal-year rule object with the results collector,
 * occurrence number and the record's case key.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_EDVS_HeaderState : cState
  {
    public NACRS_EDVS_HeaderState(IModule module, bool externalOccurrence) : base(module, "FK32561", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      // Unlike the other EDVS states, this one never checks ExternalOccurrence, so the caller's
      // occurrence number reaches the rule unchanged.
      NACRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
          .NACRS_EDVS_Header(stateResults, occurrenceNumber, this.Module.ModuleElement.RecordElement[eRecordSettingKey.CaseKey]);
    }
  }
}
