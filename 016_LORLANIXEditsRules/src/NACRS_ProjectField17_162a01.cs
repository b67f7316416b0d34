/*
 * Runs edit 162a01 by passing the access number, the messages, the caller's occurrence number, and
 * the FK31203 and FK31220 fields to the rule set NACRS_EditMethodFactory creates for the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  ////* Edit 162a01 */
  public class NACRS_ProjectField17_162a01 : cEdit
  {
    public NACRS_ProjectField17_162a01(IModule module, bool externalOccurrence)
        : base(module, "162a01", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField17_162a01(Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber], messages, occurrenceNumber,
          Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31220"].FieldEdits());
    }
  }
}
