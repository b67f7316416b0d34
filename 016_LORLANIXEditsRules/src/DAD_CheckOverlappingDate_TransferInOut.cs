/*
 * Edit rule "TWMB000004", which passes the whole Module and the current occurrenceNumber to
 * CheckOverlappingDate_TransferInOut_TWMB000004 instead of individual field values.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class DAD_CheckOverlappingDate_TransferInOut : cEdit
  {
    public DAD_CheckOverlappingDate_TransferInOut(IModule module, bool externalOccurrence)
        : base(module, "TWMB000004", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // If the factory returns null, no check runs.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CheckOverlappingDate_TransferInOut_TWMB000004(messages, Module, occurrenceNumber);
    }
  }
}
