using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When DTID = A04 or A10, Project Type cannot be greater than 1 [Project Files].
  /// </summary>
  public class NACRS_ProjectField2_147a07
    : cEdit
  {
    /// <summary>
    /// The code "147a07" passed to the base class identifies this edit, so it must stay unique
    /// among the registered edits.
    /// </summary>
    public NACRS_ProjectField2_147a07(IModule module, bool externalOccurrence)
      : base(module, "147a07", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // If the factory returns null for the record's fiscal year, the null-conditional call means
      // no check runs and no message is recorded.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField2_147a07(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31205"].FieldEdits());
    }
  }
}
