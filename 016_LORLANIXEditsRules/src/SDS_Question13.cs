/*
 * Checks FK21716 by passing stateResults, the occurrence number and every edit of FK21703,
 * FK21716, FK21714 and FK21715 to SDS_ProjectDataField13, which is chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-----------------------------------------
  // SDS_Question13.Validate - generated code
  //-----------------------------------------
  public class SDS_Question13 : cState
  {
    public SDS_Question13(IModule module, bool externalOccurrence)
      : base(module, "FK21716", externalOccurrence)
    {
    }

    /// <summary>
    /// occurrenceNumber is passed on as received, even for an external occurrence. The method gets
    /// stateResults directly and returns nothing used here. If Create returns null, the ?. operator
    /// skips the call.
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //EXECUTE:SDS_ProjectDataField13(FD21703, FK21716, FK21714, FK21715)
      SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_ProjectDataField13(stateResults, occurrenceNumber, Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21716"].FieldEdits(), Module.Fields["FK21714"].FieldEdits(), Module.Fields["FK21715"].FieldEdits());
    }
  }
}
