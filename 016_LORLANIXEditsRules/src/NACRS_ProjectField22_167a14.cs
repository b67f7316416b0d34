using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Immigration Status [T3A:22] is reported the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField22_167a14
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "167a14". FK31227 is also the second argument passed by
    /// 166a02.
    /// </summary>
    public NACRS_ProjectField22_167a14(IModule module, bool externalOccurrence)
      : base(module, "167a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31227. The record's fiscal year decides which implementation
      // runs, if any.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField22_167a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31227"].FieldEdits());
    }
  }
}
