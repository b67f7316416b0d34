using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Project Field is reported, the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField8_153a14
  : cEdit
  {
    /// <summary>
    /// Registers this edit under code "153a14". Its summary repeats the Project Field wording of
    /// 149a14, but this edit reads a different field.
    /// </summary>
    public NACRS_ProjectField8_153a14(IModule module, bool externalOccurrence)
      : base(module, "153a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31211. The fiscal-year factory may return null, and in that
      // case no check runs.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField8_153a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31211"].FieldEdits());
    }
  }
}
