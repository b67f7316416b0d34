/*
 * Runs edit 162a02 by asking NACRS_EditMethodFactory for the rule set of the record's fiscal year.
 * It passes that rule set the access number, the messages and the caller's occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  ////* Edit 162a02 */
  public class NACRS_ProjectField17_162a02 : cEdit
  {
    public NACRS_ProjectField17_162a02(IModule module, bool externalOccurrence)
        : base(module, "162a02", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Ten field sets follow in a fixed order: FK31203, FK31219, FK31220, then FK31223 through
      // FK31229, and the order must match the rule set's parameters.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField17_162a02(Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber], messages, occurrenceNumber,
          Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31219"].FieldEdits(), Module.Fields["FK31220"].FieldEdits(), Module.Fields["FK31223"].FieldEdits(),
          Module.Fields["FK31224"].FieldEdits(), Module.Fields["FK31225"].FieldEdits(), Module.Fields["FK31226"].FieldEdits(), Module.Fields["FK31227"].FieldEdits(),
          Module.Fields["FK31228"].FieldEdits(), Module.Fields["FK31229"].FieldEdits());
    }
  }
}
