/*
 * Validates FK21726. It passes stateResults, an occurrence number, the reporting-period setting,
 * the FieldEdit(1) value of FK20014 and the full edit sets of nine question fields, FK21703 and
 * FK21717 to FK21729, to SDS_ProjectDataField21, chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-----------------------------------------
  // SDS_Question21.Validate - generated code
  //-----------------------------------------
  public class SDS_Question21 : cState
  {
    public SDS_Question21(IModule module, bool externalOccurrence)
      : base(module, "FK21726", externalOccurrence)
    {
    }

    /// <summary>
    /// The reporting-period setting comes before FK20014 here, as in Question14. The method
    /// receives stateResults and returns nothing used, and a null from Create skips it.
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33318

      if (ExternalOccurrence)
      {
        // For an external occurrence the number becomes 0 before the call. The reset is local to
        // this invocation.
        occurrenceNumber = 0;
      }

      //EXECUTE:SDS_ProjectDataField21(RecordFiscalYear, FD20014, FD21703, FK21717, FK21718, FK21719, FK21720, FK21726, FK21727, FK21728, FK21729)
      SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ProjectDataField21(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodType], Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21717"].FieldEdits(), Module.Fields["FK21718"].FieldEdits(), Module.Fields["FK21719"].FieldEdits(), Module.Fields["FK21720"].FieldEdits(), Module.Fields["FK21726"].FieldEdits(), Module.Fields["FK21727"].FieldEdits(), Module.Fields["FK21728"].FieldEdits(), Module.Fields["FK21729"].FieldEdits());
    }
  }
}
