/*
 * Forwards the module and three fixed field keys to cSetOccurrenceHeaderCount; the occurrence
 * number is unused, so every trigger has the same effect.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class NACRS_SetPresentingComplaintsOccCount : cFunction
    {
        public NACRS_SetPresentingComplaintsOccCount(IModule module) : base(module, "NACRS_SetPresCompCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK31603", "FK31602", "FK31604");
        }
    }
}
