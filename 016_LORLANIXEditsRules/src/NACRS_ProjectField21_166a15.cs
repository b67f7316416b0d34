/*
 * Runs edit 166a15 by passing the access number, the messages and the caller's occurrence number
 * unchanged to the fiscal-year rule set from NACRS_EditMethodFactory. It also sends the FK31203
 * fields and the four sets FK31226 through FK31229; a null from Create skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  ////* Edit 166a15 */
  public class NACRS_ProjectField21_166a15 : cEdit
  {
    public NACRS_ProjectField21_166a15(IModule module, bool externalOccurrence)
          : base(module, "166a15", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField21_166a15(Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber], messages, occurrenceNumber,
          Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31226"].FieldEdits(), Module.Fields["FK31227"].FieldEdits(),
          Module.Fields["FK31228"].FieldEdits(), Module.Fields["FK31229"].FieldEdits());
    }
  }
}
