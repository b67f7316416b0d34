/*
 * Runs edit 9803 on field FK30411, handing it with the record's access number to the fiscal-year
 * rule set from NACRS_EditMethodFactory; when Create returns null, ?. skips the call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_ProgramArea_9803 : cEdit
  {
    public NACRS_ProgramArea_9803(IModule module, bool externalOccurrence)
        : base(module, "9803", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProgramArea_9803(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.Fields["FK30411"].FieldEdit());
    }
  }
}
