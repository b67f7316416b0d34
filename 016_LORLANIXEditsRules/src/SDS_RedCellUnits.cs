/*
 * Checks one field for the rule registered as FK21805. It passes the FieldEdit(1) value of FK21803
 * to SDS_RedCellUnits for the record's fiscal year and adds the result to stateResults.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-------------------------------------------
  // SDS_RedCellUnits.Validate - generated code
  //-------------------------------------------
  public class SDS_RedCellUnits : cState
  {
    //-----------------------------------------
    public SDS_RedCellUnits(IModule module, bool externalOccurrence)
      : base(module, "FK21805", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33318
      /*
      EXECUTE:SDS_RedCellUnits(FD21803)
      */
      SDS_StateMethodsBase methods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      // If Create returns null, the ?. operator skips the call and the FK21803 read, and Include
      // is handed null.
      stateResults.Include(methods?.SDS_RedCellUnits(Module.Fields["FK21803"].FieldEdit(1)));
    }
  }
}
