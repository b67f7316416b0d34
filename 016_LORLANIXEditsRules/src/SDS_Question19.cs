/*
 * Validates FK21724. It passes stateResults, an occurrence number, the FieldEdit(1) value of
 * FK20014 and the full edit sets of FK21703, FK21719, FK21724 and FK21720 to
 * SDS_ProjectDataField19, chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-----------------------------------------
  // SDS_Question19.Validate - generated code
  //-----------------------------------------
  public class SDS_Question19 : cState
  {
    public SDS_Question19(IModule module, bool externalOccurrence)
      : base(module, "FK21724", externalOccurrence)
    {
    }

    /// <summary>
    /// This method gets no reporting-period setting. When Create returns null, the ?. operator
    /// means no call is made.
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33332

      if (ExternalOccurrence)
      {
        // External occurrences are sent as occurrence 0. The reset is confined to this call's
        // local parameter.
        occurrenceNumber = 0;
      }

      //EXECUTE:SDS_ProjectDataField19(FD20014, FD21703, FK21719, FK21724, FK21720)
      SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ProjectDataField19(stateResults, occurrenceNumber, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21719"].FieldEdits(), Module.Fields["FK21724"].FieldEdits(), Module.Fields["FK21720"].FieldEdits());
    }
  }
}
