/*
 * Validates FK21725. It passes stateResults, an occurrence number, the FieldEdit(1) value of
 * FK20014 and the full edit sets of FK21703, FK21719, FK21725 and FK21720 to
 * SDS_ProjectDataField20, chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-----------------------------------------
  // SDS_Question20.Validate - generated code
  //-----------------------------------------
  public class SDS_Question20 : cState
  {
    public SDS_Question20(IModule module, bool externalOccurrence)
      : base(module, "FK21725", externalOccurrence)
    {
    }

    /// <summary>
    /// No reporting-period setting goes into this call. A null from Create makes the ?. operator
    /// skip it.
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33333

      if (ExternalOccurrence)
      {
        // An external occurrence is forwarded as 0. Only the local copy of occurrenceNumber
        // changes.
        occurrenceNumber = 0;
      }

      //EXECUTE:SDS_ProjectDataField20(FD20014, FD21703, FK21719, FK21725, FK21720)
      SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ProjectDataField20(stateResults, occurrenceNumber, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21719"].FieldEdits(), Module.Fields["FK21725"].FieldEdits(), Module.Fields["FK21720"].FieldEdits());
    }
  }
}
