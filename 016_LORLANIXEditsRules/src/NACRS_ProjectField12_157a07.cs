using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// Project Region cannot be ‘1’ if T1ACP:09 in (G, H, J, K, L, M, N, V, W, X) [Project Files]
  /// </summary>
  public class NACRS_ProjectField12_157a07
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "157a07". The base class holds the code and the
    /// external-occurrence flag.
    /// </summary>
    public NACRS_ProjectField12_157a07(IModule module, bool externalOccurrence)
      : base(module, "157a07", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // FK30409 is passed as a single edit, its first occurrence, not as a list. Only that value
      // takes part in the check.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField12_157a07(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31215"].FieldEdits(), Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK30409"].FieldEdit(1));
    }
  }
}
