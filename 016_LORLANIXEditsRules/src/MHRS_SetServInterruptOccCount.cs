/*
 * Recomputes the occurrence header count by passing fields FK303305, FK303302 and FK303301 to the
 * shared cSetOccurrenceHeaderCount helper, whatever the occurrence.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_SetServInterruptOccCount : cFunction
    {
        public MHRS_SetServInterruptOccCount(IModule module)
            : base(module, "MHRS_SetServInterruptOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK303305", "FK303302", "FK303301");
        }
    }
}
