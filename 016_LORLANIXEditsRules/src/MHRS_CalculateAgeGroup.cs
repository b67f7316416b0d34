/*
 * Rule function named MHRS_CalcAgeGroup for a module; its Execute body is empty, so running it
 * changes nothing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class MHRS_CalculateAgeGroup : cFunction
    {
        public MHRS_CalculateAgeGroup(IModule module)
            : base(module, "MHRS_CalcAgeGroup")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
        }

    }
}
