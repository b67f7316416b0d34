using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Project End Date [T3A:14] is reported the Project Date Approved [T3A:14] must be reported 
  /// </summary>
  public class NACRS_ProjectField10_155a14
  : cEdit
  {
    /// <summary>
    /// Registers this edit under code "155a14". The base constructor handles the module and the
    /// external-occurrence flag.
    /// </summary>
    public NACRS_ProjectField10_155a14(IModule module, bool externalOccurrence)
      : base(module, "155a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31213. A null factory result for the record's fiscal year
      // skips the check entirely.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField10_155a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31213"].FieldEdits());
    }
  }
}
