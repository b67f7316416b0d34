using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When Funding to Education Provider is reported the Project Date Approved [T3A:14] must be reported [Project Files].
  /// </summary>
  public class NACRS_ProjectField23_168a14
  : cEdit
  {
    /// <summary>
    /// Registers this edit under code "168a14". It is the approved-date companion for FK31228.
    /// </summary>
    public NACRS_ProjectField23_168a14(IModule module, bool externalOccurrence)
      : base(module, "168a14", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes every occurrence of FK31228. Nothing runs when the factory has no implementation
      // for the fiscal year.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField23_168a14(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31228"].FieldEdits());
    }
  }
}
