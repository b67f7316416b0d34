using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Project Category is reported, the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField6_151a14
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "151a14". It follows the same pattern as the other project
    /// approved-date edits.
    /// </summary>
    public NACRS_ProjectField6_151a14(IModule module, bool externalOccurrence)
      : base(module, "151a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31209. A null factory result for the fiscal year means
      // nothing is validated.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField6_151a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31209"].FieldEdits());
    }
  }
}
