/*
 * Runs edit 10103 on field FK30414, handing it with the record's access number to the rule set
 * NACRS_EditMethodFactory creates for the fiscal year; a null from Create skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_SeatbeltIndicator_10103 : cEdit
  {
    public NACRS_SeatbeltIndicator_10103(IModule module, bool externalOccurrence)
        : base(module, "10103", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SeatbeltIndicator_10103(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.Fields["FK30414"].FieldEdit());
    }
  }
}
