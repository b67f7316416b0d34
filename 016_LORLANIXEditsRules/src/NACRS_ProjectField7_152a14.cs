using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Project Discharge Date [T3A:10] is reported the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField7_152a14
  : cEdit
  {
    /// <summary>
    /// Registers this edit under code "152a14". The base class stores the code used when messages
    /// are recorded.
    /// </summary>
    public NACRS_ProjectField7_152a14(IModule module, bool externalOccurrence)
      : base(module, "152a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31210, the same field that 151a12 passes in its third
      // position.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField7_152a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31210"].FieldEdits());
    }
  }
}
