using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// Injury Date [T5:20] is reported with Problem Code [T5:00] not between S00.000-T89.909
  /// </summary>
  public class NACRS_ProblemCode_W4402
  : cEdit
  {
    /// <summary>
    /// Registers this edit under code "W4402". The code is passed to the base class along with the
    /// external-occurrence flag.
    /// </summary>
    public NACRS_ProblemCode_W4402(IModule module, bool externalOccurrence)
      : base(module, "W4402", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK30704 together with the occurrence number, so each problem
      // code can be checked against the reported injury date.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_W4402(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
    }
  }
}
