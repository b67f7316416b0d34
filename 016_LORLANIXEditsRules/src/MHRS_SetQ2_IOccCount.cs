/*
 * Recomputes the occurrence header count through cSetOccurrenceHeaderCount using fields FK302274,
 * FK302273 and FK302272; the occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_SetQ2_IOccCount : cFunction
    {
        public MHRS_SetQ2_IOccCount(IModule module)
            : base(module, "MHRS_SetQ2_IOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK302274", "FK302273", "FK302272");
        }
    }
}
