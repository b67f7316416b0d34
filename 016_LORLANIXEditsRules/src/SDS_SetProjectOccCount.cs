/*
 * Passes this module and the field keys FK21703, FK21702 and FK21721 to
 * cSetOccurrenceHeaderCount.Execute on every call, whatever the occurrence number.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_SetProjectOccCount : cFunction
    {
        public SDS_SetProjectOccCount(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_SetProjectOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK21703", "FK21702", "FK21721");
        }
    }
}
