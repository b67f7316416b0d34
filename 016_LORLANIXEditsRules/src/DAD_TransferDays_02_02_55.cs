/*
 * Edit rule "02 02 55". It passes the LastAllowableLOSDate record setting, every occurrence of
 * FK10905 through FieldEdits(), and FK10302 and FK10402 from occurrence 1.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class DAD_TransferDays_02_02_55 : cEdit
  {
    public DAD_TransferDays_02_02_55(IModule module, bool externalOccurrence = false)
      : base(module, "02 02 55", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The record setting comes first and the FK10905 collection second; the argument order must
      // match TransferDays_02_02_55's parameters.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferDays_02_02_55(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.LastAllowableLOSDate],
        Module.Fields["FK10905"].FieldEdits(), Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10402"].FieldEdit(1));
    }
  }
}
