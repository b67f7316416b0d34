/*
 * Edit rule "01 11 05", which sends FK10023 from occurrence 1 to SecondChartNumber_01_11_05 on the
 * fiscal-year method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class DAD_SecondChartNumber_01_11_05 : cEdit
  {
    public DAD_SecondChartNumber_01_11_05(IModule module, bool externalOccurrence)
        : base(module, "01 11 05", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // A null result from the factory means nothing is checked for this record.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SecondChartNumber_01_11_05(messages, Module.Fields["FK10023"].FieldEdit(1));
    }
  }
}
