/*
 * Checks one field for the rule registered as FK21809. It hands the FieldEdit(1) value of FK21807
 * to SDS_PlateletsUnits for the record's fiscal year and adds the result to stateResults.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-------------------------------------------
  // SDS_PlateletsUnits.Validate - generated code
  //-------------------------------------------
  public class SDS_PlateletsUnits : cState
  {
    //-----------------------------------------
    public SDS_PlateletsUnits(IModule module, bool externalOccurrence)
      : base(module, "FK21809", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33318
      /*
      EXECUTE:SDS_PlateletsUnits(FD21807)
      */
      SDS_StateMethodsBase methods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      // Should Create return null, the ?. operator skips the call and the FK21807 read, and
      // Include receives null.
      stateResults.Include(methods?.SDS_PlateletsUnits(Module.Fields["FK21807"].FieldEdit(1)));
    }
  }
}
