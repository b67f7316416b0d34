/*
 * Runs edit 165a01 by passing the access number, the messages, the caller's occurrence number, and
 * the FK31203 and FK31225 fields to the fiscal-year rule set from NACRS_EditMethodFactory; a null
 * skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  ////* Edit 165a01 */
  public class NACRS_ProjectField20_165a01 : cEdit
  {
    public NACRS_ProjectField20_165a01(IModule module, bool externalOccurrence)
        : base(module, "165a01", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField20_165a01(Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber], messages, occurrenceNumber,
          Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31225"].FieldEdits());
    }
  }
}
