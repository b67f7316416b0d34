/*
 * Passes this module and the field keys FK21104, FK21102 and FK21107 to
 * cSetOccurrenceHeaderCount.Execute on every call, whatever the occurrence number.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_SetDiagnosisOccCount : cFunction
    {
        public SDS_SetDiagnosisOccCount(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_SetDiagnosisOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK21104", "FK21102", "FK21107");
        }
    }
}
