/*
 * Validates FK21728. It passes stateResults, an occurrence number, the reporting-period setting,
 * the FieldEdit(1) value of FK20014 and the full edit sets of nine question fields, FK21703 and
 * FK21717 to FK21729, to SDS_ProjectDataField23, selected by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-----------------------------------------
  // SDS_Question23.Validate - generated code
  //-----------------------------------------
  public class SDS_Question23 : cState
  {
    public SDS_Question23(IModule module, bool externalOccurrence)
      : base(module, "FK21728", externalOccurrence)
    {
    }

    /// <summary>
    /// The argument order is the same as Question21 and Question22. The method writes into
    /// stateResults, and a null from Create skips the call and its field reads.
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33318

      if (ExternalOccurrence)
      {
        // An external occurrence is handled as occurrence 0. Only the local parameter is changed.
        occurrenceNumber = 0;
      }

      //EXECUTE:SDS_ProjectDataField23(RecordFiscalYear, FD20014, FD21703, FK21717, FK21718, FK21719, FK21720, FK21726, FK21727, FK21728, FK21729)
      SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ProjectDataField23(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodType], Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21717"].FieldEdits(), Module.Fields["FK21718"].FieldEdits(), Module.Fields["FK21719"].FieldEdits(), Module.Fields["FK21720"].FieldEdits(), Module.Fields["FK21726"].FieldEdits(), Module.Fields["FK21727"].FieldEdits(), Module.Fields["FK21728"].FieldEdits(), Module.Fields["FK21729"].FieldEdits());
    }
  }
}
