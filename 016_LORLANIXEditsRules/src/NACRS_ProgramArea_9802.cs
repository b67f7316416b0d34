/*
 * Runs edit 9802 by passing the record's access number and field FK30411 to the rule set
 * NACRS_EditMethodFactory returns for the record's fiscal year; a null from Create skips it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_ProgramArea_9802 : cEdit
  {
    public NACRS_ProgramArea_9802(IModule module, bool externalOccurrence)
        : base(module, "9802", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProgramArea_9802(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.Fields["FK30411"].FieldEdit());
    }
  }
}
