/*
 * Hands all work to cSetOccurrenceHeaderCount with three fixed field keys; the triggering
 * occurrence number is ignored, so every call does the same.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class NACRS_SetConsultOccCount : cFunction
    {
        public NACRS_SetConsultOccCount(IModule module) : base(module, "NACRS_SetConsultOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK31506", "FK31502", "FK31509");
        }
    }
}
