/*
 * Passes this module and the field keys FK20803, FK20802 and FK20813 to
 * cSetOccurrenceHeaderCount.Execute on every call, whatever the occurrence number.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_SetTransferWorksheetOccCount : cFunction
    {
        public SDS_SetTransferWorksheetOccCount(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_SetTransferWorksheetOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK20803", "FK20802", "FK20813");
        }
    }
}
