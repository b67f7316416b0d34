/*
 * Runs edit 10105 by giving the record's access number and field FK30414 to the rule set
 * NACRS_EditMethodFactory returns for the record's fiscal year; a null from Create skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_SeatbeltIndicator_10105 : cEdit
  {
    public NACRS_SeatbeltIndicator_10105(IModule module, bool externalOccurrence)
        : base(module, "10105", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SeatbeltIndicator_10105(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.Fields["FK30414"].FieldEdit());
    }
  }
}
