/*
 * Checks one field for the rule registered as FK21820. It sends the FieldEdit(1) value of FK21819
 * to SDS_OtherBloodTyped for the record's fiscal year and adds the outcome to stateResults.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-------------------------------------------
  // SDS_OtherBloodTyped.Validate - generated code
  //-------------------------------------------
  public class SDS_OtherBloodTyped : cState
  {
    //-----------------------------------------
    public SDS_OtherBloodTyped(IModule module, bool externalOccurrence)
      : base(module, "FK21820", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33318
      /*
      EXECUTE:SDS_OtherBloodTyped(FD21819)
      */
      SDS_StateMethodsBase methods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      // If Create returns null, the ?. operator skips the call and the FK21819 read, and Include
      // is passed null.
      stateResults.Include(methods?.SDS_OtherBloodTyped(Module.Fields["FK21819"].FieldEdit(1)));
    }
  }
}
