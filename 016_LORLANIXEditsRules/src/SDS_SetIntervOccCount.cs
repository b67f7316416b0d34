/*
 * Passes this module and the field keys FK21309, FK21302 and FK21327 to
 * cSetOccurrenceHeaderCount.Execute on every call, whatever the occurrence number.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_SetIntervOccCount : cFunction
    {
        public SDS_SetIntervOccCount(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_SetIntervOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK21309", "FK21302", "FK21327");
        }
    }
}
