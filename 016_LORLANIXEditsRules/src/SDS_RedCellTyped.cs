/*
 * Checks one field for the rule registered as FK21804. It passes the FieldEdit(1) value of FK21803
 * to SDS_RedCellTyped for the record's fiscal year and adds the result to stateResults.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-------------------------------------------
  // SDS_RedCellTyped.Validate - generated code
  //-------------------------------------------
  public class SDS_RedCellTyped : cState
  {
    //-----------------------------------------
    public SDS_RedCellTyped(IModule module, bool externalOccurrence)
      : base(module, "FK21804", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33318
      /*
      EXECUTE:SDS_RedCellTyped(FD21803)
      */
      SDS_StateMethodsBase methods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      // If Create returns null, the ?. operator skips the call and the FK21803 read, and Include
      // is handed null.
      stateResults.Include(methods?.SDS_RedCellTyped(Module.Fields["FK21803"].FieldEdit(1)));
    }
  }
}
