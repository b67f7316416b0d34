/*
 * Recomputes the occurrence header count by passing fields FK303103, FK303102 and FK303101 to the
 * shared cSetOccurrenceHeaderCount helper, whatever the occurrence.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_SetProjectOccCount : cFunction
    {
        public MHRS_SetProjectOccCount(IModule module)
            : base(module, "MHRS_SetProjectOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK303103", "FK303102", "FK303101");
        }
    }
}
