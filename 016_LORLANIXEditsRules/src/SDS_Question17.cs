/*
 * Validates FK21720. It passes stateResults, an occurrence number, the FieldEdit(1) value of
 * FK20014, the reporting-period setting and the full edit sets of nine question fields to
 * SDS_ProjectDataField17, chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-----------------------------------------
  // SDS_Question17.Validate - generated code
  //-----------------------------------------
  public class SDS_Question17 : cState
  {
    public SDS_Question17(IModule module, bool externalOccurrence)
      : base(module, "FK21720", externalOccurrence)
    {
    }

    /// <summary>
    /// FK20014 precedes the reporting-period setting in this call, the reverse of Question14, so
    /// the two must stay in this order. A null from Create leaves the call unmade.
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33327

      if (ExternalOccurrence)
      {
        // External occurrences are checked as occurrence 0. The reassignment touches only the
        // local copy of the parameter.
        occurrenceNumber = 0;
      }

      //EXECUTE:SDS_ProjectDataField17(FD20014, RecordFiscalYear, FD21703, FK21717, FK21718, FK21719, FK21720, FK21726, FK21727, FK21728, FK21729)
      SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ProjectDataField17(stateResults, occurrenceNumber, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodType], Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21717"].FieldEdits(), Module.Fields["FK21718"].FieldEdits(), Module.Fields["FK21719"].FieldEdits(), Module.Fields["FK21720"].FieldEdits(), Module.Fields["FK21726"].FieldEdits(), Module.Fields["FK21727"].FieldEdits(), Module.Fields["FK21728"].FieldEdits(), Module.Fields["FK21729"].FieldEdits());
    }
  }
}
