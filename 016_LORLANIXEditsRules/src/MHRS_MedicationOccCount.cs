/*
 * Recomputes the occurrence header count by passing fields FK302353, FK302352 and FK302351 to the
 * shared cSetOccurrenceHeaderCount helper; the occurrence number is ignored.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_MedicationOccCount : cFunction
    {
        public MHRS_MedicationOccCount(IModule module)
            : base(module, "MHRS_MedicationOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK302353", "FK302352", "FK302351");    
        }
    }
}
