/*
 * Passes this module and the field keys FK22404, FK22402 and FK22405 to
 * cSetOccurrenceHeaderCount.Execute on every call, whatever the occurrence number.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_SetMADE_NonALCOccCount : cFunction
    {
        public SDS_SetMADE_NonALCOccCount(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_SetMADE_NonALCOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK22404", "FK22402", "FK22405");
        }
    }
}
