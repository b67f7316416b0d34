/*
 * Runs edit 161a07 by passing the access number, the messages, an occurrence number, and the
 * FK31203, FK31205, FK31219 and FK30806 fields to the rule set NACRS_EditMethodFactory returns for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  ////* Edit 161a07 */
  public class NACRS_ProjectField16_161a07 : cEdit
  {
    public NACRS_ProjectField16_161a07(IModule module, bool externalOccurrence)
        : base(module, "161a07", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // For an external occurrence the rule set receives 0, not the caller's occurrence number.
      if (ExternalOccurrence)
      {
        occurrenceNumber = 0;
      }
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField16_161a07(Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber], messages, occurrenceNumber,
          Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31205"].FieldEdits(), Module.Fields["FK31219"].FieldEdits(),
          Module.Fields["FK30806"].FieldEdits());
    }
  }
}
