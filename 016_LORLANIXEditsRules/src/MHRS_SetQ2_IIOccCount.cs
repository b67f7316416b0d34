/*
 * Recomputes the occurrence header count through cSetOccurrenceHeaderCount using fields FK302284,
 * FK302283 and FK302282; the occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_SetQ2_IIOccCount : cFunction
    {
        public MHRS_SetQ2_IIOccCount(IModule module)
            : base(module, "MHRS_SetQ2_IIOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK302284", "FK302283", "FK302282");
        }
    }
}
