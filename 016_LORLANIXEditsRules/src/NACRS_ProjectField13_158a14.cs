using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Homelessness [T3A:16] is reported the Project Date Approved [T3A:14] must be reported.
  /// </summary>
  public class NACRS_ProjectField13_158a14
  : cEdit
  {
    /// <summary>
    /// Registers this edit under code "158a14". It is the approved-date companion for FK31216.
    /// </summary>
    public NACRS_ProjectField13_158a14(IModule module, bool externalOccurrence)
      : base(module, "158a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31216. No check runs if the factory has no implementation for
      // the fiscal year.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField13_158a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31216"].FieldEdits());
    }
  }
}
