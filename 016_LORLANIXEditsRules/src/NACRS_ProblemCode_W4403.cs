using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// Injury Place [T5:26] reported not as 19 ( ) (Other specified places) with Problem Code [T5:00] not between V01.000-Y98.909
  /// </summary>
  public class NACRS_ProblemCode_W4403
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "W4403". It reads the same field as W4402 but tests a
    /// different rule.
    /// </summary>
    public NACRS_ProblemCode_W4403(IModule module, bool externalOccurrence)
      : base(module, "W4403", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK30704. The year-specific method compares the problem code
      // range with the reported injury place.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_W4403(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
    }
  }
}
