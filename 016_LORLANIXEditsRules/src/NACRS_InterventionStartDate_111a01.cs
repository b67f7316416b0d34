/*
 * Runs edit 111a01 for one occurrence by handing the record's access number, the messages, the
 * caller's occurrence number and the FK30804 fields to the fiscal-year rule set from
 * NACRS_EditMethodFactory.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  ////* Edit 111a01 */
  public class NACRS_InterventionStartDate_111a01 : cEdit
  {
    public NACRS_InterventionStartDate_111a01(IModule module, bool externalOccurrence)
        : base(module, "111a01", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The access number comes before messages here, the reverse of edits such as 10002.
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionStartDate_111a01(Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber], messages, occurrenceNumber,
          Module.Fields["FK30804"].FieldEdits());
    }
  }
}
