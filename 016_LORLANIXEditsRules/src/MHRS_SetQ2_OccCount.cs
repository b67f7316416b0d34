/*
 * Recomputes the occurrence header count through cSetOccurrenceHeaderCount using fields FK302294,
 * FK302293 and FK302292; the occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_SetQ2_OccCount : cFunction
    {
        public MHRS_SetQ2_OccCount(IModule module)
            : base(module, "MHRS_SetQ2_OccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK302294", "FK302293", "FK302292");
        }
    }
}
