/*
 * Runs edit 10202 by passing the record's access number and the FieldEdit of FK30415 to the rule
 * set NACRS_EditMethodFactory returns for the record's fiscal year; a null result skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_HelmetIndicator_10202 : cEdit
  {
    public NACRS_HelmetIndicator_10202(IModule module, bool externalOccurrence)
        : base(module, "10202", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HelmetIndicator_10202(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.Fields["FK30415"].FieldEdit());
    }
  }
}
