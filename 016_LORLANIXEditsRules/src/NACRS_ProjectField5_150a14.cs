using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Project Fiscal Year is reported the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField5_150a14
  : cEdit
  {
    /// <summary>
    /// Registers this edit under code "150a14". The edit code must match the one the message set
    /// uses.
    /// </summary>
    public NACRS_ProjectField5_150a14(IModule module, bool externalOccurrence)
      : base(module, "150a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes all occurrences of FK31208. The record element's fiscal year selects which method
      // implementation is used.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField5_150a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31208"].FieldEdits());
    }
  }
}
