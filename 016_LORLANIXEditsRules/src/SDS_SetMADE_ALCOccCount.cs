/*
 * Passes this module and the field keys FK22305, FK22302 and FK22307 to
 * cSetOccurrenceHeaderCount.Execute on every call, whatever the occurrence number.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_SetMADE_ALCOccCount : cFunction
    {
        public SDS_SetMADE_ALCOccCount(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_SetMADE_ALCOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK22305", "FK22302", "FK22307");
        }
    }
}
