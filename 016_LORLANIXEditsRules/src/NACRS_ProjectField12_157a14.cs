using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Project Region is reported, the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField12_157a14
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "157a14". It is the approved-date companion for FK31215.
    /// </summary>
    public NACRS_ProjectField12_157a14(IModule module, bool externalOccurrence)
      : base(module, "157a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31215. A null factory result means the edit does nothing for
      // that fiscal year.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField12_157a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31215"].FieldEdits());
    }
  }
}
