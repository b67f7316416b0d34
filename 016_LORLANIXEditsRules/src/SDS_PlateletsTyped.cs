/*
 * Checks one field for the rule registered as FK21808. It hands the FieldEdit(1) value of FK21807
 * to SDS_PlateletsTyped for the record's fiscal year and adds the result to stateResults.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-------------------------------------------
  // SDS_PlateletsTyped.Validate - generated code
  //-------------------------------------------
  public class SDS_PlateletsTyped : cState
  {
    //-----------------------------------------
    public SDS_PlateletsTyped(IModule module, bool externalOccurrence)
      : base(module, "FK21808", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33318
      /*
      EXECUTE:SDS_PlateletsTyped(FD21807)
      */
      SDS_StateMethodsBase methods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      // Should Create return null, the ?. operator skips the call and the FK21807 read, and
      // Include receives null.
      stateResults.Include(methods?.SDS_PlateletsTyped(Module.Fields["FK21807"].FieldEdit(1)));
    }
  }
}
