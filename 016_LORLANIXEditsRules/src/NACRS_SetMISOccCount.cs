/*
 * Calls cSetOccurrenceHeaderCount with three fixed field keys for this group and does not use the
 * occurrence number it receives.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class NACRS_SetMISOccCount : cFunction
    {
        public NACRS_SetMISOccCount(IModule module) : base(module, "NACRS_SetMISCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK31103", "FK31102", "FK31107");
        }
    }
}
