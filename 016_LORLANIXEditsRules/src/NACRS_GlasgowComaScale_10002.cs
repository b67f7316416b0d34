/*
 * Runs edit 10002 by passing the record's access number and the FieldEdit of FK30413 to the rule
 * set NACRS_EditMethodFactory returns for the record's fiscal year; a null from Create skips the
 * check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class NACRS_GlasgowComaScale_10002 : cEdit
  {
    public NACRS_GlasgowComaScale_10002(IModule module, bool externalOccurrence)
        : base(module, "10002", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GlasgowComaScale_10002(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.AccessNumber],
          Module.Fields["FK30413"].FieldEdit());
    }
  }
}
