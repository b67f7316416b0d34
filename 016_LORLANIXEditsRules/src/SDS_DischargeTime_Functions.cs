/*
 * Passes four new rules built on the given module to Include: SDS_CalculateLOS,
 * SDS_SetVisitDateTime, SDS_DefaultDateTimeDisch and SDS_DefaultDeathOR, in that order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_DischargeTime_Functions : cFunctions
    {
        public SDS_DischargeTime_Functions(IModule module)
        {
            Include(new SDS_CalculateLOS(module));
            Include(new SDS_SetVisitDateTime(module));
            Include(new SDS_DefaultDateTimeDisch(module));
            Include(new SDS_DefaultDeathOR(module));
        }
    }

}
