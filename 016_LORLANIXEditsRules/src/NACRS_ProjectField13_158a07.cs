using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When DTID = A04, t3a16, t3a17, t3a18, t3a19, t3a20, t3a21, t3a22, t3a23, t3a24, t3a25 cannot be greater than ‘1’ if T1acp:09 in G, H, J, K, L, M, N, V, W or X
  /// </summary>
  public class NACRS_ProjectField13_158a07
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "158a07". Its arguments follow 158a06, with one added at the
    /// end.
    /// </summary>
    public NACRS_ProjectField13_158a07(IModule module, bool externalOccurrence)
      : base(module, "158a07", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The arguments are the same as in 158a06, followed by the first occurrence of FK30305. The
      // summary names T1acp:09, but FK30305 is the field passed here, not FK30409 as in 157a07.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField13_158a07(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31216"].FieldEdits(), Module.Fields["FK31217"].FieldEdits(), Module.Fields["FK31218"].FieldEdits(), Module.Fields["FK31219"].FieldEdits(), Module.Fields["FK31220"].FieldEdits(), Module.Fields["FK31223"].FieldEdits(), Module.Fields["FK31224"].FieldEdits(), Module.Fields["FK31225"].FieldEdits(), Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK30305"].FieldEdit(1));
    }
  }
}
