/*
 * Runs a record-level edit registered under FK21811. It gives the reporting-period setting and
 * seventeen single field edits to the SDS_Plasma method for the record's fiscal year and merges
 * what it returns into stateResults.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  //-------------------------------------------
  // SDS_Plasma.Validate - generated code
  //-------------------------------------------
  public class SDS_Plasma : cState
  {
    //-----------------------------------------
    public SDS_Plasma(IModule module, bool externalOccurrence)
      : base(module, "FK21811", externalOccurrence)
    {
    }

    /// <summary>
    /// The methods object comes from the fiscal year on every call. occurrenceNumber plays no part,
    /// because all fields are read through FieldEdit(1).
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
      //FK33318
      /*
      EXECUTE:SDS_Plasma(RecordFiscalYear, FD20014, FD20305, FD21802, FK21803, FK21807, FK21811, FK21815, FK21819, FK21824, FK21828, FK21832, FK21840, FK21844, FK21848, FK21836, FK21852, FK21856)
      */
      SDS_StateMethodsBase methods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
      // The arguments bind by position, so FK21836 lands in the slot after FK21848. If Create
      // yields null, the ?. operator skips the call and every Module.Fields lookup, and Include
      // receives null.
      stateResults.Include(methods?.SDS_Plasma(Module.ModuleElement.RecordElement[eRecordSettingKey.ReportingPeriodType], Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1), Module.Fields["FK21802"].FieldEdit(1), Module.Fields["FK21803"].FieldEdit(1), Module.Fields["FK21807"].FieldEdit(1), Module.Fields["FK21811"].FieldEdit(1), Module.Fields["FK21815"].FieldEdit(1), Module.Fields["FK21819"].FieldEdit(1), Module.Fields["FK21824"].FieldEdit(1), Module.Fields["FK21828"].FieldEdit(1), Module.Fields["FK21832"].FieldEdit(1), Module.Fields["FK21840"].FieldEdit(1), Module.Fields["FK21844"].FieldEdit(1), Module.Fields["FK21848"].FieldEdit(1), Module.Fields["FK21836"].FieldEdit(1), Module.Fields["FK21852"].FieldEdit(1), Module.Fields["FK21856"].FieldEdit(1)));
    }
  }
}
