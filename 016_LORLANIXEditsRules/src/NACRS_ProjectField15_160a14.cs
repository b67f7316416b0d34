using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Socio-economic Status [t3a18] is reported the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField15_160a14
  : cEdit
  {
    /// <summary>
    /// Registers this edit under code "160a14". The module and the external-occurrence flag pass
    /// unchanged to the base class.
    /// </summary>
    public NACRS_ProjectField15_160a14(IModule module, bool externalOccurrence)
      : base(module, "160a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31218. If the factory returns null, the null-conditional call
      // skips validation without any message.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField15_160a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31218"].FieldEdits());
    }
  }
}
