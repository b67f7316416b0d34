using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Education Provider [T2:01] is reported the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField24_169a14
  : cEdit
  {
    /// <summary>
    /// Registers this edit under code "169a14". FK31229 is also passed second by 168a03.
    /// </summary>
    public NACRS_ProjectField24_169a14(IModule module, bool externalOccurrence)
      : base(module, "169a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31229. A null factory result means no message is recorded for
      // this edit.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField24_169a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31229"].FieldEdits());
    }
  }
}
