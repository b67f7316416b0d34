using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When DTID = A04 or A10, t3a16, t3a17, t3a18, t3a19, t3a20, t3a21, t3a22, t3a23, t3a24, t3a25 cannot be greater than ‘1’ [Project Files]
  /// </summary>
  public class NACRS_ProjectField13_158a06
    : cEdit
  {
    /// <summary>
    /// Registers this edit under code "158a06". The summary names ten fields, but the call below
    /// passes only eight of them.
    /// </summary>
    public NACRS_ProjectField13_158a06(IModule module, bool externalOccurrence)
      : base(module, "158a06", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Eight field lists are passed first, from FK31216 to FK31225 with FK31221 and FK31222
      // absent, and FK31203 comes last. The order is positional.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField13_158a06(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31216"].FieldEdits(), Module.Fields["FK31217"].FieldEdits(), Module.Fields["FK31218"].FieldEdits(), Module.Fields["FK31219"].FieldEdits(), Module.Fields["FK31220"].FieldEdits(), Module.Fields["FK31223"].FieldEdits(), Module.Fields["FK31224"].FieldEdits(), Module.Fields["FK31225"].FieldEdits(), Module.Fields["FK31203"].FieldEdits());
    }
  }
}
