using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When  DTID = A04, Project Region cannot be greater or less than ‘1’. [Project Files]
  /// </summary>
  public class NACRS_ProjectField12_157a06
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "157a06". It shares the tested field FK31215 with 157a07 and
    /// 157a14.
    /// </summary>
    public NACRS_ProjectField12_157a06(IModule module, bool externalOccurrence)
      : base(module, "157a06", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // FK31215 is passed before FK31203. The year-specific method relies on this positional
      // order.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField12_157a06(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31215"].FieldEdits(), Module.Fields["FK31203"].FieldEdits());
    }
  }
}
