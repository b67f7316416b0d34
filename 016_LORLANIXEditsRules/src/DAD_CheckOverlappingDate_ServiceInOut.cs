/*
 * Edit rule "TW08100011", which passes the whole Module and the current occurrenceNumber to
 * CheckOverlappingDate_ServiceInOut_TW08100011 instead of individual field values.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class DAD_CheckOverlappingDate_ServiceInOut : cEdit
  {
    public DAD_CheckOverlappingDate_ServiceInOut(IModule module, bool externalOccurrence)
        : base(module, "TW08100011", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // If the factory returns null, no check runs.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CheckOverlappingDate_ServiceInOut_TW08100011(messages, Module, occurrenceNumber);
    }
  }
}
