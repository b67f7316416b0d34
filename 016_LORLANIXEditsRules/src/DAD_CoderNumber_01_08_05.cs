/*
 * Edit rule "01 08 05", which sends FK10019 from occurrence 1 to CoderNumber_01_08_05 on the
 * fiscal-year method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class DAD_CoderNumber_01_08_05 : cEdit
  {
    public DAD_CoderNumber_01_08_05(IModule module, bool externalOccurrence)
        : base(module, "01 08 05", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // A null result from the factory means no check and no message.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CoderNumber_01_08_05(messages, Module.Fields["FK10019"].FieldEdit(1));

    }
  }
}
