/*
 * Delegates to cSetOccurrenceHeaderCount with this group's three fixed field keys; the occurrence
 * number passed in plays no part.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class NACRS_SetInterventionOccCount : cFunction
    {
        public NACRS_SetInterventionOccCount(IModule module) : base(module, "NACRS_SetIntervCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK30806", "FK30802", "FK30826");
        }
    }
}
