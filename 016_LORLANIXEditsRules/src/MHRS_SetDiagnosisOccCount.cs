/*
 * Recomputes the occurrence header count by passing fields FK301494, FK301493 and FK301492 to the
 * shared cSetOccurrenceHeaderCount helper, whatever the occurrence.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_SetDiagnosisOccCount : cFunction
    {
        public MHRS_SetDiagnosisOccCount(IModule module)
            : base(module, "MHRS_SetDiagnosisOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK301494", "FK301493", "FK301492");
        }
    }
}
