/*
 * Runs edit 10101 by giving the fiscal-year rule set from NACRS_EditMethodFactory the record's
 * access and clinic numbers, field FK30414 and the FK30704 fields; when Create returns null, ?.
 * skips the call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_SeatbeltIndicator_10101 : cEdit
  {
    public NACRS_SeatbeltIndicator_10101(IModule module, bool externalOccurrence)
        : base(module, "10101", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SeatbeltIndicator_10101(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.ModuleElement.RecordElement[eRecordSettingKey.ClinicNumber], Module.Fields["FK30414"].FieldEdit(), Module.Fields["FK30704"].FieldEdits());
    }
  }
}
