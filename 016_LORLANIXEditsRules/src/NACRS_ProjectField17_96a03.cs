/*
 * Runs edit 96a03 by handing the record's access number, the messages, the caller's occurrence
 * number and the FK31220 fields to the fiscal-year rule set from NACRS_EditMethodFactory; a null
 * from Create skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  ////* Edit 96a03 */
  public class NACRS_ProjectField17_96a03 : cEdit
  {
    public NACRS_ProjectField17_96a03(IModule module, bool externalOccurrence)
        : base(module, "96a03", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField17_96a03(Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber], messages, occurrenceNumber,
          Module.Fields["FK31220"].FieldEdits());
    }
  }
}
