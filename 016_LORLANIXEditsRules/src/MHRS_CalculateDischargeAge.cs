/*
 * Rule function named MHRS_Birth_Disch_CalcAge for a module; Execute has an empty body, so calling
 * it changes no data.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class MHRS_CalculateDischargeAge : cFunction
    {
        public MHRS_CalculateDischargeAge(IModule module)
            : base(module, "MHRS_Birth_Disch_CalcAge")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
        }

    }
}
