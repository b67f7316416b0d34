/*
 * Runs edit 10205 by passing the record's access number and field FK30415 to the fiscal-year rule
 * set from NACRS_EditMethodFactory; when Create returns null, ?. skips the call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_HelmetIndicator_10205 : cEdit
  {
    public NACRS_HelmetIndicator_10205(IModule module, bool externalOccurrence)
        : base(module, "10205", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HelmetIndicator_10205(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.Fields["FK30415"].FieldEdit());
    }
  }
}
