/*
 * Runs edit 168a01 by passing the access number, the messages, the caller's occurrence number, and
 * the FK31203 and FK31228 fields to the fiscal-year rule set from NACRS_EditMethodFactory; a null
 * skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  ////* Edit 168a01 */
  public class NACRS_ProjectField23_168a01 : cEdit
  {
    public NACRS_ProjectField23_168a01(IModule module, bool externalOccurrence)
        : base(module, "168a01", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField23_168a01(Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber], messages, occurrenceNumber,
          Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31228"].FieldEdits());
    }
  }
}
