/*
 * Passes this module and the field keys FK21005, FK21002 and FK21008 to
 * cSetOccurrenceHeaderCount.Execute on every call, whatever the occurrence number.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_SetProviderOccCount : cFunction
    {
        public SDS_SetProviderOccCount(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_SetProviderOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK21005", "FK21002", "FK21008");
        }
    }
}
