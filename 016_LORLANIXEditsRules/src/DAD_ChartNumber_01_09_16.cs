/*
 * Edit rule "01 09 16", which sends the same FK10020 value as 01 09 05 but calls
 * ChartNumber_01_09_16.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class DAD_ChartNumber_01_09_16 : cEdit
  {
    public DAD_ChartNumber_01_09_16(IModule module, bool externalOccurrence)
        : base(module, "01 09 16", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The null-conditional call skips the check whenever the factory returns null.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ChartNumber_01_09_16(messages, Module.Fields["FK10020"].FieldEdit(1));
    }
  }
}
