/*
 * Validates FK21723. It passes stateResults, an occurrence number, the FieldEdit(1) value of
 * FK20014 and the full edit sets of FK21703, FK21719, FK21723 and FK21720 to
 * SDS_ProjectDataField18, chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-----------------------------------------
  // SDS_Question18.Validate - generated code
  //-----------------------------------------
  public class SDS_Question18 : cState
  {
    public SDS_Question18(IModule module, bool externalOccurrence)
      : base(module, "FK21723", externalOccurrence)
    {
    }

    /// <summary>
    /// No reporting-period setting is passed to this method. If Create returns null, the ?.
    /// operator skips the call.
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33331

      if (ExternalOccurrence)
      {
        // An external occurrence is handed on as occurrence 0. This only changes the local
        // parameter.
        occurrenceNumber = 0;
      }

      //EXECUTE:SDS_ProjectDataField18(FD20014, FD21703, FK21719, FK21723, FK21720)
      SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ProjectDataField18(stateResults, occurrenceNumber, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21719"].FieldEdits(), Module.Fields["FK21723"].FieldEdits(), Module.Fields["FK21720"].FieldEdits());
    }
  }
}
