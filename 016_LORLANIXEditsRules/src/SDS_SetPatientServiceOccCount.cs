/*
 * Passes this module and the field keys FK20903, FK20902 and FK20912 to
 * cSetOccurrenceHeaderCount.Execute on every call, whatever the occurrence number.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_SetPatientServiceOccCount : cFunction
    {
        public SDS_SetPatientServiceOccCount(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_SetPatientServiceOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK20903", "FK20902", "FK20912");
        }
    }
}
