/*
 * Runs edit 10104 by passing the record's access number, field FK30414 and the FK30704 fields to
 * the fiscal-year rule set from NACRS_EditMethodFactory; when Create returns null, ?. skips the
 * call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_SeatbeltIndicator_10104 : cEdit
  {
    public NACRS_SeatbeltIndicator_10104(IModule module, bool externalOccurrence)
        : base(module, "10104", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SeatbeltIndicator_10104(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.Fields["FK30414"].FieldEdit(), Module.Fields["FK30704"].FieldEdits());
    }
  }
}
