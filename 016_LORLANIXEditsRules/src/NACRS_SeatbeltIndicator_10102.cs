/*
 * Runs edit 10102 by passing the record's access number and the FieldEdit of FK30414 to the rule
 * set NACRS_EditMethodFactory returns for the record's fiscal year; a null skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_SeatbeltIndicator_10102 : cEdit
  {
    public NACRS_SeatbeltIndicator_10102(IModule module, bool externalOccurrence)
        : base(module, "10102", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SeatbeltIndicator_10102(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.Fields["FK30414"].FieldEdit());
    }
  }
}
