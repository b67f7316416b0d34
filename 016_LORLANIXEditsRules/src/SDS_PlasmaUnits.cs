/*
 * Checks one field for the rule registered as FK21813. It passes the FieldEdit(1) value of FK21811
 * to SDS_PlasmaUnits for the record's fiscal year and includes the result in stateResults.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-------------------------------------------
  // SDS_PlasmaUnits.Validate - generated code
  //-------------------------------------------
  public class SDS_PlasmaUnits : cState
  {
    //-----------------------------------------
    public SDS_PlasmaUnits(IModule module, bool externalOccurrence)
      : base(module, "FK21813", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33318
      /*
      EXECUTE:SDS_PlasmaUnits(FD21811)
      */
      SDS_StateMethodsBase methods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      // A null from Create makes the ?. operator skip the call and the FK21811 read, so Include
      // gets null.
      stateResults.Include(methods?.SDS_PlasmaUnits(Module.Fields["FK21811"].FieldEdit(1)));
    }
  }
}
