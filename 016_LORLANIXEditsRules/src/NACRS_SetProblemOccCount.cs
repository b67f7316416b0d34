/*
 * Relies wholly on cSetOccurrenceHeaderCount, given three fixed field keys; the incoming
 * occurrence number is ignored, making every call identical.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class NACRS_SetProblemOccCount : cFunction
    {
        public NACRS_SetProblemOccCount(IModule module) : base(module, "NACRS_SetProblemCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK30704", "FK30702", "FK30710");
        }
    }
}
