using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Health Service Use [T3A:23] is reported the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField20_165a14
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "165a14". It is the approved-date companion for FK31225.
    /// </summary>
    public NACRS_ProjectField20_165a14(IModule module, bool externalOccurrence)
      : base(module, "165a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31225. If the record's fiscal year has no implementation,
      // nothing is validated.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField20_165a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31225"].FieldEdits());
    }
  }
}
