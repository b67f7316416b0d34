using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Project Approval Status is reported the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField9_154a14
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "154a14". It is the same shape as the other approved-date
    /// edits.
    /// </summary>
    public NACRS_ProjectField9_154a14(IModule module, bool externalOccurrence)
      : base(module, "154a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31212, the field that 153a12 passes in its third position.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField9_154a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31212"].FieldEdits());
    }
  }
}
