/*
 * Passes this module and the field keys FK22504, FK22502 and FK22505 to
 * cSetOccurrenceHeaderCount.Execute on every call, whatever the occurrence number.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_SetMADE_FacilityStudyOccCount : cFunction
    {
        public SDS_SetMADE_FacilityStudyOccCount(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_SetMADE_FacilityStudyOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK22504", "FK22502", "FK22505");
        }
    }
}
