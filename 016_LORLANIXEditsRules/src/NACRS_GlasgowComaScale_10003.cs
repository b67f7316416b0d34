/*
 * Runs edit 10003 by handing the record's access number, field FK30413 and the FK30704 fields to
 * the rule set NACRS_EditMethodFactory creates for the record's fiscal year; when Create returns
 * null, ?. skips the call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_GlasgowComaScale_10003 : cEdit
  {
    public NACRS_GlasgowComaScale_10003(IModule module, bool externalOccurrence)
        : base(module, "10003", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      if (ExternalOccurrence)
      {
        occurrenceNumber = 0;
      }
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GlasgowComaScale_10003(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
           Module.Fields["FK30413"].FieldEdit(), Module.Fields["FK30704"].FieldEdits());
    }
  }
}
