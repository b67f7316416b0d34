/*
 * Edit rule "TWMB000005". Instead of passing field values, it hands the whole Module and the
 * occurrenceNumber it received to the fiscal-year method and leaves field lookup to that method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class DAD_CheckOverlappingDateTime_TransferInOut : cEdit
  {
    public DAD_CheckOverlappingDateTime_TransferInOut(IModule module, bool externalOccurrence)
        : base(module, "TWMB000005", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // occurrenceNumber is passed through unchanged, so the method knows which occurrence is
      // being validated.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Check_TransferWorksheet_OverlappingDateTime_TWMB000005(messages, Module, occurrenceNumber);
    }
  }
}
