using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Legal and Rights [t3a25] is reported the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField18_163a14
  : cEdit
  {
    /// <summary>
    /// Registers this edit under code "163a14". The summary names t3a25, but the call below reads
    /// FK31223.
    /// </summary>
    public NACRS_ProjectField18_163a14(IModule module, bool externalOccurrence)
      : base(module, "163a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31223. Validation is skipped without a message when there is
      // no implementation for the fiscal year.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField18_163a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31223"].FieldEdits());
    }
  }
}
