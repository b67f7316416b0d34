/*
 * Edit rule "CheckDateBatchDAD", which passes FK10014, FK12604, FK10402 and FK10016, each from
 * occurrence 1 and in that order, to CheckDateBatch for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class DAD_CheckDateBatch : cEdit
  {
    /// <summary>
    /// externalOccurrence defaults to false here.
    /// </summary>
    public DAD_CheckDateBatch(IModule module, bool externalOccurrence = false)
        : base(module, "CheckDateBatchDAD", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CheckDateBatch(messages,
          Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK12604"].FieldEdit(1), Module.Fields["FK10402"].FieldEdit(1),
          Module.Fields["FK10016"].FieldEdit(1));
    }
  }
}
