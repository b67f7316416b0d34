/*
 * Validates FK21717. It passes stateResults, an occurrence number, the reporting-period setting,
 * the FieldEdit(1) value of FK20014 and the full edit sets of eleven question fields to
 * SDS_ProjectDataField14, which is selected by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-----------------------------------------
  // SDS_Question14.Validate - generated code
  //-----------------------------------------
  public class SDS_Question14 : cState
  {
    public SDS_Question14(IModule module, bool externalOccurrence)
      : base(module, "FK21717", externalOccurrence)
    {
    }

    /// <summary>
    /// The method writes to stateResults itself, so no value is included here. If Create returns
    /// null, the ?. operator skips the call and its field reads.
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33318

      if (ExternalOccurrence)
      {
        // For an external occurrence the number is forced to 0 before the call. The parameter is
        // passed by value, so the reset affects only this call.
        occurrenceNumber = 0;
      }

      //EXECUTE:SDS_ProjectDataField14(RecordFiscalYear, FD20014, FD21703, FK21714, FK21717, FK21718, FK21719, FK21720, FK21726, FK21727, FK21728, FK21729, FK21715)
      SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ProjectDataField14(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodType], Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21714"].FieldEdits(), Module.Fields["FK21717"].FieldEdits(), Module.Fields["FK21718"].FieldEdits(), Module.Fields["FK21719"].FieldEdits(), Module.Fields["FK21720"].FieldEdits(), Module.Fields["FK21726"].FieldEdits(), Module.Fields["FK21727"].FieldEdits(), Module.Fields["FK21728"].FieldEdits(), Module.Fields["FK21729"].FieldEdits(), Module.Fields["FK21715"].FieldEdits());
    }
  }
}
