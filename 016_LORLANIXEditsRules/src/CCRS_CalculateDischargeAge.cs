/*
 * Registers an edit function named CCRS_Birth_Disch_CalcAge for the given module; its Execute
 * leaves every field unchanged at any occurrence.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_CalculateDischargeAge : cFunction
    {
        public CCRS_CalculateDischargeAge(IModule module)
            : base(module, "CCRS_Birth_Disch_CalcAge")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
        }
    }
}
