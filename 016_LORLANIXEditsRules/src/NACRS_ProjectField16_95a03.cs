/*
 * Runs edit 95a03 by handing the record's access number, the messages, the caller's occurrence
 * number and the FK31219 fields to the fiscal-year rule set from NACRS_EditMethodFactory; a null
 * from Create skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  ////* Edit 95a03 */
  public class NACRS_ProjectField16_95a03 : cEdit
  {
    public NACRS_ProjectField16_95a03(IModule module, bool externalOccurrence)
        : base(module, "95a03", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField16_95a03(Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber], messages, occurrenceNumber,
          Module.Fields["FK31219"].FieldEdits());
    }
  }
}
