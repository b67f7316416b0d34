/*
 * Registers edit 155a07 with the cEdit base. Each validation forwards the current raw record, the
 * occurrence number and four field edit sets to the edit method picked by the record's fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// When DTID = A04, t1acp:10 must be reported.
  /// </summary>
  public class NACRS_ProjectField10_155a07
    : cEdit
  {
    public NACRS_ProjectField10_155a07(IModule module, bool externalOccurrence)
      : base(module, "155a07", externalOccurrence)
    { }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // A null factory result skips the check, so no message is added.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField10_155a07(Module.ModuleElement.RecordElement[eRecordSettingKey.Module_CurrentRawRecord], messages, occurrenceNumber, Module.Fields["FK31213"].FieldEdits(), Module.Fields["FK31206"].FieldEdits(), Module.Fields["FK31214"].FieldEdits(), Module.Fields["FK31203"].FieldEdits());
    }
  }
}
