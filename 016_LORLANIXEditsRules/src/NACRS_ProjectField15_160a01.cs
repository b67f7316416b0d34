/*
 * Runs edit 160a01 by passing the access number, the messages, the caller's occurrence number
 * unchanged, and the FK31203 and FK31218 fields to the rule set NACRS_EditMethodFactory returns
 * for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  ////* Edit 160a01 */
  public class NACRS_ProjectField15_160a01 : cEdit
  {
    public NACRS_ProjectField15_160a01(IModule module, bool externalOccurrence)
        : base(module, "160a01", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField15_160a01(Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber], messages, occurrenceNumber,
          Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31218"].FieldEdits());
    }
  }
}
