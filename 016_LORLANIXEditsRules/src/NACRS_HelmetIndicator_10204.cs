/*
 * Runs edit 10204 on field FK30415 alone, handing it with the record's access number to the rule
 * set NACRS_EditMethodFactory creates for the fiscal year; a null from Create skips the check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_HelmetIndicator_10204 : cEdit
  {
    public NACRS_HelmetIndicator_10204(IModule module, bool externalOccurrence)
        : base(module, "10204", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HelmetIndicator_10204(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.Fields["FK30415"].FieldEdit());
    }
  }
}
