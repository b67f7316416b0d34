using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Disability [T3A:19] is reported the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField16_161a14
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "161a14". It has the same structure as the other
    /// approved-date edits.
    /// </summary>
    public NACRS_ProjectField16_161a14(IModule module, bool externalOccurrence)
      : base(module, "161a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31219. Nothing runs when the factory returns null for the
      // record's fiscal year.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField16_161a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31219"].FieldEdits());
    }
  }
}
