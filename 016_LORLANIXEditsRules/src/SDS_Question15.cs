/*
 * Validates FK21718. It passes stateResults, an occurrence number, the reporting-period setting,
 * the FieldEdit(1) value of FK20014 and the full edit sets of eleven question fields to
 * SDS_ProjectDataField15, which is picked by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-----------------------------------------
  // SDS_Question15.Validate - generated code
  //-----------------------------------------
  public class SDS_Question15 : cState
  {
    public SDS_Question15(IModule module, bool externalOccurrence)
      : base(module, "FK21718", externalOccurrence)
    {
    }

    /// <summary>
    /// No result is returned to Include here, because the method receives stateResults. A null from
    /// Create makes the ?. operator skip the call and every field lookup.
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33318

      if (ExternalOccurrence)
      {
        // An external occurrence is validated as occurrence 0. Since the parameter is a by-value
        // int, the change stays local to this call.
        occurrenceNumber = 0;
      }

      //EXECUTE:SDS_ProjectDataField15(RecordFiscalYear, FD20014, FD21703, FK21714, FK21717, FK21718, FK21719, FK21720, FK21726, FK21727, FK21728, FK21729, FK21715)
      SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ProjectDataField15(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodType], Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21714"].FieldEdits(), Module.Fields["FK21717"].FieldEdits(), Module.Fields["FK21718"].FieldEdits(), Module.Fields["FK21719"].FieldEdits(), Module.Fields["FK21720"].FieldEdits(), Module.Fields["FK21726"].FieldEdits(), Module.Fields["FK21727"].FieldEdits(), Module.Fields["FK21728"].FieldEdits(), Module.Fields["FK21729"].FieldEdits(), Module.Fields["FK21715"].FieldEdits());
    }
  }
}
