/*
 * Checks one field for the rule registered as FK21821. It sends the FieldEdit(1) value of FK21819
 * to SDS_OtherBloodUnits for the record's fiscal year and adds the outcome to stateResults.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-------------------------------------------
  // SDS_OtherBloodUnits.Validate - generated code
  //-------------------------------------------
  public class SDS_OtherBloodUnits : cState
  {
    //-----------------------------------------
    public SDS_OtherBloodUnits(IModule module, bool externalOccurrence)
      : base(module, "FK21821", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33318
      /*
      EXECUTE:SDS_OtherBloodUnits(FD21819)
      */
      SDS_StateMethodsBase methods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      // If Create returns null, the ?. operator skips the call and the FK21819 read, and Include
      // is passed null.
      stateResults.Include(methods?.SDS_OtherBloodUnits(Module.Fields["FK21819"].FieldEdit(1)));
    }
  }
}
