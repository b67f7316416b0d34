/*
 * Runs edit 94a03 by handing the record's access number, the messages, the caller's occurrence
 * number and the FK31218 fields to the fiscal-year rule set from NACRS_EditMethodFactory; a null
 * from Create skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  ////* Edit 94a03 */
  public class NACRS_ProjectField15_94a03 : cEdit
  {
    public NACRS_ProjectField15_94a03(IModule module, bool externalOccurrence)
        : base(module, "94a03", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField15_94a03(Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber], messages, occurrenceNumber,
          Module.Fields["FK31218"].FieldEdits());
    }
  }
}
