using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Recent Grad Citizenship Ceremony [T3A:20] is reported the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField17_162a14
  : cEdit
  {
    /// <summary>
    /// Registers this edit under code "162a14". The base class stores the code used for recorded
    /// messages.
    /// </summary>
    public NACRS_ProjectField17_162a14(IModule module, bool externalOccurrence)
      : base(module, "162a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31220. The fiscal-year factory picks the method; a null
      // result skips the check.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField17_162a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31220"].FieldEdits());
    }
  }
}
