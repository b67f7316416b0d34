using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Specialized Population [t3a24] is reported the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField19_164a14
  : cEdit
  {
    /// <summary>
    /// Registers this edit under code "164a14". The base constructor takes the module and the
    /// external-occurrence flag as given.
    /// </summary>
    public NACRS_ProjectField19_164a14(IModule module, bool externalOccurrence)
      : base(module, "164a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31224. A null factory result for the fiscal year means no
      // message is produced.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField19_164a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31224"].FieldEdits());
    }
  }
}
