using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Project Target Group is reported the Project Date Approved [T3A:14] must also be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField21_166a14
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "166a14". The base class holds the code and the
    /// external-occurrence flag.
    /// </summary>
    public NACRS_ProjectField21_166a14(IModule module, bool externalOccurrence)
      : base(module, "166a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31226. A null factory result for the fiscal year skips the
      // check without any message.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField21_166a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31226"].FieldEdits());
    }
  }
}
