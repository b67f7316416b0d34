/*
 * Validates FK21802 by passing the reporting-period setting and the FieldEdit(1) values of FK20014
 * and FK20305 to SDS_TransfusionIndicator, chosen by fiscal year. The result is merged into
 * stateResults.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-------------------------------------------
  // SDS_TransfusionIndicator.Validate - generated code
  //-------------------------------------------
  public class SDS_TransfusionIndicator : cState
  {
    public SDS_TransfusionIndicator(IModule module, bool externalOccurrence)
      : base(module, "FK21802", externalOccurrence)
    {
    }

    /// <summary>
    /// Validate makes the call without testing FK20014 itself, and it never reads occurrenceNumber.
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      /*
      IF FD20014 = 1 THEN
      EXECUTE:SDS_TransfusionIndicator(RecordFiscalYear, FD20014, FK20305)
      ELSE
      INCLUDE:Nothing
      FI
      */

      SDS_StateMethodsBase methods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      // When Create returns null, the ?. operator skips the call and both field reads, and Include
      // receives null.
      stateResults.Include(methods?.SDS_TransfusionIndicator(Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodType], Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1)));
    }
  }
}
