/*
 * Checks one field for the rule registered as FK21818. It passes the FieldEdit(1) value of FK21815
 * to SDS_AlbuminXMatch for the record's fiscal year and adds the result to stateResults.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-------------------------------------------
  // SDS_AlbuminXMatch.Validate - generated code
  //-------------------------------------------
  public class SDS_AlbuminXMatch : cState
  {
    //-----------------------------------------
    public SDS_AlbuminXMatch(IModule module, bool externalOccurrence)
      : base(module, "FK21818", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33318
      /*
      EXECUTE:SDS_AlbuminXMatch(FD21815)
      */
      SDS_StateMethodsBase methods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      // When Create gives null, the ?. operator skips both the call and the FK21815 lookup, and
      // Include gets null.
      stateResults.Include(methods?.SDS_AlbuminXMatch(Module.Fields["FK21815"].FieldEdit(1)));
    }
  }
}
