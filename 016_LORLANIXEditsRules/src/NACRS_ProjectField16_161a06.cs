/*
 * Runs edit 161a06 with the same arguments as 161a01: the access number, the messages, the
 * occurrence number, and the FK31203 and FK31219 fields, sent to the fiscal-year rule set from
 * NACRS_EditMethodFactory.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  ////* Edit 161a06 */
  public class NACRS_ProjectField16_161a06 : cEdit
  {
    public NACRS_ProjectField16_161a06(IModule module, bool externalOccurrence)
        : base(module, "161a06", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField16_161a06(Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber], messages, occurrenceNumber,
          Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31219"].FieldEdits());
    }
  }
}
