/*
 * Validates FK21719. It gives stateResults, the occurrence number, the FieldEdit(1) value of
 * FK20014, the reporting-period setting and the full edit sets of ten question fields to
 * SDS_ProjectDataField16, chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-----------------------------------------
  // SDS_Question16.Validate - generated code
  //-----------------------------------------
  public class SDS_Question16 : cState
  {
    public SDS_Question16(IModule module, bool externalOccurrence)
      : base(module, "FK21719", externalOccurrence)
    {
    }

    /// <summary>
    /// Unlike Question14 and Question15, this passes occurrenceNumber through even for an external
    /// occurrence, and FK20014 comes before the reporting-period setting. Positional binding
    /// depends on that order. A null from Create skips the call.
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //EXECUTE:SDS_ProjectDataField16(FD20014, RecordFiscalYear, FD21703, FK21717, FK21718, FK21719, FK21720, FK21726, FK21727, FK21728, FK21729, FK21715)
      SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ProjectDataField16(stateResults, occurrenceNumber, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodType], Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21717"].FieldEdits(), Module.Fields["FK21718"].FieldEdits(), Module.Fields["FK21719"].FieldEdits(), Module.Fields["FK21720"].FieldEdits(), Module.Fields["FK21726"].FieldEdits(), Module.Fields["FK21727"].FieldEdits(), Module.Fields["FK21728"].FieldEdits(), Module.Fields["FK21729"].FieldEdits(), Module.Fields["FK21715"].FieldEdits());
    }
  }
}
