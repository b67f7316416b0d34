using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Project Field is reported, the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField4_149a14
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "149a14". No state is kept apart from what the base class
    /// holds.
    /// </summary>
    public NACRS_ProjectField4_149a14(IModule module, bool externalOccurrence)
      : base(module, "149a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // A null factory result for an unsupported fiscal year skips the check quietly. It does not
      // raise an error.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField4_149a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31207"].FieldEdits());
    }
  }
}
