/*
 * Recalculates the patellar component group's count by passing its keys FK51304, FK51302 and
 * FK51308 to the shared occurrence header count helper, ignoring the occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_SetPatellarComponentOccCount : cFunction
    {
        public CJRRK_SetPatellarComponentOccCount(IModule module)
            : base(module, "CJRRK_SetPatellarComponentOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK51304", "FK51302", "FK51308");
        }
    }

}
