/*
 * Registers an edit function named CCRS_CalcAgeGroup for the given module; its Execute makes no
 * change at any occurrence.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_CalculateAgeGroup : cFunction
    {
        public CCRS_CalculateAgeGroup(IModule module)
            : base(module, "CCRS_CalcAgeGroup")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
        }
    }
}
