/*
 * Checks FK21715 by passing stateResults, the occurrence number and every edit of FK21703, FK21715
 * and FK21714 to SDS_ProjectDataField12, which is chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-----------------------------------------
  // SDS_Question12.Validate - generated code
  //-----------------------------------------
  public class SDS_Question12 : cState
  {
    public SDS_Question12(IModule module, bool externalOccurrence)
      : base(module, "FK21715", externalOccurrence)
    {
    }

    /// <summary>
    /// occurrenceNumber is forwarded as given, with no external-occurrence reset. The method
    /// receives stateResults directly rather than returning a value, and a null from Create means
    /// no call.
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //EXECUTE:SDS_ProjectDataField12(FD21703, FK21715, FK21714)
      SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ProjectDataField12(stateResults, occurrenceNumber, Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21715"].FieldEdits(), Module.Fields["FK21714"].FieldEdits());
    }
  }
}
