using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Language Barrier [T3A:17] is reported the Project Date Approved [T3A:14] must be reported [Case Files].
  /// </summary>
  public class NACRS_ProjectField14_159a14
  : cEdit
  {
    /// <summary>
    /// Registers this edit under code "159a14". The summary cites Case Files, while its sibling
    /// edits cite Project Files.
    /// </summary>
    public NACRS_ProjectField14_159a14(IModule module, bool externalOccurrence)
      : base(module, "159a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31217. The fiscal year of the record element selects the
      // implementation that runs.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField14_159a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31217"].FieldEdits());
    }
  }
}
