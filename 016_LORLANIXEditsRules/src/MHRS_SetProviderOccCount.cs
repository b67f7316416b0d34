/*
 * Recomputes the occurrence header count by passing fields FK303204, FK303202 and FK303201 to the
 * shared cSetOccurrenceHeaderCount helper, whatever the occurrence.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_SetProviderOccCount : cFunction
    {
        public MHRS_SetProviderOccCount(IModule module)
            : base(module, "MHRS_SetProviderOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK303204", "FK303202", "FK303201");
        }
    }
}
