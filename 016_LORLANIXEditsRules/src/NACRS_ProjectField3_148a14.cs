using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Project Activity Type is reported, the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField3_148a14
  : cEdit
  {
    /// <summary>
    /// Registers this edit under code "148a14". The same pattern is repeated for each project
    /// field's approved-date rule.
    /// </summary>
    public NACRS_ProjectField3_148a14(IModule module, bool externalOccurrence)
      : base(module, "148a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31206, not just the first, so the rule can check each one it
      // holds.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_148a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31206"].FieldEdits());
    }
  }
}
