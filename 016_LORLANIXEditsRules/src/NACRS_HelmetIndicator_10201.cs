/*
 * Runs edit 10201 by giving the fiscal-year rule set from NACRS_EditMethodFactory the record's
 * access and clinic numbers, field FK30415 and the FK30704 fields; a null from Create means no
 * check is made.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_HelmetIndicator_10201 : cEdit
  {
    public NACRS_HelmetIndicator_10201(IModule module, bool externalOccurrence)
        : base(module, "10201", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HelmetIndicator_10201(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.ModuleElement.RecordElement[eRecordSettingKey.ClinicNumber], Module.Fields["FK30415"].FieldEdit(), Module.Fields["FK30704"].FieldEdits());
    }
  }
}
