/*
 * Recomputes the occurrence header count through cSetOccurrenceHeaderCount using fields FK303009,
 * FK303002 and FK303001; the occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_SetIntervOccCount : cFunction
    {
        public MHRS_SetIntervOccCount(IModule module)
            : base(module, "MHRS_SetIntervOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK303009", "FK303002", "FK303001");
        }
    }
}
