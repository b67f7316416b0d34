/*
 * Checks FK21714 by passing stateResults, the occurrence number and every edit of FK21703, FK21714
 * and FK21710 to SDS_ProjectDataField11, which is chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-----------------------------------------
  // SDS_Question11.Validate - generated code
  //-----------------------------------------
  public class SDS_Question11 : cState
  {
    public SDS_Question11(IModule module, bool externalOccurrence)
      : base(module, "FK21714", externalOccurrence)
    {
    }

    /// <summary>
    /// occurrenceNumber passes through unchanged, even for an external occurrence. stateResults
    /// goes straight to the method and no return value is used here. A null from Create skips the
    /// call.
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //EXECUTE:SDS_ProjectDataField11(FD21703, FK21714, FK21710)
      SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ProjectDataField11(stateResults, occurrenceNumber, Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21714"].FieldEdits(), Module.Fields["FK21710"].FieldEdits());
    }
  }
}
