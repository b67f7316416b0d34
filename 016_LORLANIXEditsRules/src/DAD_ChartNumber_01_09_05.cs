/*
 * Edit rule "01 09 05", which sends FK10020 from occurrence 1 to ChartNumber_01_09_05 on the
 * fiscal-year method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class DAD_ChartNumber_01_09_05 : cEdit
  {
    public DAD_ChartNumber_01_09_05(IModule module, bool externalOccurrence)
        : base(module, "01 09 05", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // When the factory returns null for the fiscal year, no check runs and no message is added.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ChartNumber_01_09_05(messages, Module.Fields["FK10020"].FieldEdit(1));
    }
  }
}
