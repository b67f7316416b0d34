using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Project Discontinued Reason is reported the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField11_156a14
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "156a14". The code ties this edit to its message in the edit
    /// set.
    /// </summary>
    public NACRS_ProjectField11_156a14(IModule module, bool externalOccurrence)
      : base(module, "156a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31214, the field that 155a07 passes in its third position.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField11_156a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31214"].FieldEdits());
    }
  }
}
