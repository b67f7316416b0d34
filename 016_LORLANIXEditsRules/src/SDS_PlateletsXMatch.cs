/*
 * Checks one field for the rule registered as FK21810. It hands the FieldEdit(1) value of FK21807
 * to SDS_PlateletsXMatch for the record's fiscal year and adds the result to stateResults.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-------------------------------------------
  // SDS_PlateletsXMatch.Validate - generated code
  //-------------------------------------------
  public class SDS_PlateletsXMatch : cState
  {
    //-----------------------------------------
    public SDS_PlateletsXMatch(IModule module, bool externalOccurrence)
      : base(module, "FK21810", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33318
      /*
      EXECUTE:SDS_PlateletsXMatch(FD21807)
      */
      SDS_StateMethodsBase methods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      // Should Create return null, the ?. operator skips the call and the FK21807 read, and
      // Include receives null.
      stateResults.Include(methods?.SDS_PlateletsXMatch(Module.Fields["FK21807"].FieldEdit(1)));
    }
  }
}
